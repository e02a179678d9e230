/*
 * Declares the managed side of a COM component: the CariHareket interface, which through CoClass
 * lets C# code write new CariHareket() and get a CariHareketClass instance, and the class itself,
 * whose members are all extern InternalCall stubs. The runtime forwards each stub to the native
 * object by its DispId. No managed state lives here, so any order of calls comes from the
 * component's own rules, not from this code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    /// <summary>
    /// Carries the same GUID as the class below; the CoClass attribute is what makes this interface
    /// name usable with new.
    /// </summary>
    [ComImport]
    [Guid("B356A989-CE2B-40CB-94F8-50B055BB4DD9")]
    [CoClass(typeof(CariHareketClass))]
    public interface CariHareket : ICariHareket
    {
    }

    [Guid("B356A989-CE2B-40CB-94F8-50B055BB4DD9")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class CariHareketClass : ICariHareket, CariHareket
    {
        /// <summary>
        /// FRestricted and FHidden keep HataVer out of type-library browsers and scripting clients;
        /// both strings cross the boundary as BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(204)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        public virtual extern void HataVer([In] int Kod, [In, MarshalAs(UnmanagedType.BStr)] string Hata, [In, MarshalAs(UnmanagedType.BStr)] string Detay);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(301)]
        public virtual extern void kayitYeni();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(302)]
        public virtual extern void kayitDuzelt();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(303)]
        public virtual extern void kayitSil();

        /// <summary>
        /// Kisit has a declared default, so C# callers may omit it; the bool result comes straight
        /// from the native call.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(304)]
        public virtual extern bool kayitOku([In] TOkumaTipi OkumaTipi, [In, MarshalAs(UnmanagedType.BStr)] string Kisit = "");

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(305)]
        public virtual extern void DorlevelTransaction([In] TTransactionTipi TransactionTipi);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(306)]
        public virtual extern void DorlevelLog([In, MarshalAs(UnmanagedType.BStr)] string Aciklama);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(307)]
        public virtual extern int getirAktifNDS([In] TNDSTip NDSTip);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(310)]
        public virtual extern void BeginIPSBlockData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(311)]
        public virtual extern void EndIPSBlockData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(401)]
        public virtual extern void SahalariTemizle();
    }
}
