/*
 * Declares the Data2 COM wrapper: the interface lets C# create Data2Class with new. The class
 * exposes only the shared member set: the hidden HataVer, the record members at DispIds 301 to
 * 311, and SahalariTemizle at 401. Each is an extern stub the runtime forwards to the native
 * object, and nothing is stored in managed code.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ComImport]
    [Guid("D90481CA-F1D2-48E0-9A8C-1B73D70C3AAD")]
    [CoClass(typeof(Data2Class))]
    public interface Data2 : IData2
    {
    }

    /// <summary>
    /// ClassInterfaceType.None means no class interface is generated, so callers reach these
    /// members through IData2 or Data2.
    /// </summary>
    [Guid("D90481CA-F1D2-48E0-9A8C-1B73D70C3AAD")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class Data2Class : IData2, Data2
    {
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

        /// <summary>
        /// Paired by name with EndIPSBlockData, but nothing in this wrapper tracks or enforces that
        /// the two are called together.
        /// </summary>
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
