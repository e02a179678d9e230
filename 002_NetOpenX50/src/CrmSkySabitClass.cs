/*
 * Wraps the CrmSkySabit COM component: the interface lets C# create CrmSkySabitClass with new, and
 * every member is an extern stub forwarded by DispId to the native object. It carries the shared
 * record members at DispIds 301 to 311 and 401, plus two of its own. EkSaha returns a
 * CRMCustomFields interface by index, and YeniSikayetKodu returns a string. Strings cross the
 * boundary as BSTRs in both directions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ComImport]
    [Guid("F26D1015-5B4D-4977-BEC1-0ED0D986B5B8")]
    [CoClass(typeof(CrmSkySabitClass))]
    public interface CrmSkySabit : ICrmSkySabit
    {
    }

    [Guid("F26D1015-5B4D-4977-BEC1-0ED0D986B5B8")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class CrmSkySabitClass : ICrmSkySabit, CrmSkySabit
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

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(310)]
        public virtual extern void BeginIPSBlockData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(311)]
        public virtual extern void EndIPSBlockData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(401)]
        public virtual extern void SahalariTemizle();

        /// <summary>
        /// Index is not validated here; the CRMCustomFields result arrives as a wrapper around a
        /// native interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(501)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CRMCustomFields EkSaha([In] int Index);

        /// <summary>
        /// The return value is marshaled from a BSTR into a .NET string; IsForWEB and CariKodu are
        /// input-only, passed as a bool and a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(504)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string YeniSikayetKodu([In] bool IsForWEB, [In, MarshalAs(UnmanagedType.BStr)] string CariKodu);
    }
}
