/*
 * Wraps the CekSenetAna COM component for .NET: the interface lets callers create CekSenetAnaClass
 * with new, and every class member is an extern stub dispatched to the native object by DispId.
 * Besides the record members at DispIds 301 to 311, it hands out child objects. Evrak and
 * EvrakYeni return CekSenet interfaces, Kefil and yeniKefil return Kefil interfaces, and
 * EvraklariKaydet reports a bool. Returned objects arrive as runtime callable wrappers around
 * native interface pointers.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ComImport]
    [Guid("5832E96E-96E1-4450-A4C4-454D9E962C42")]
    [CoClass(typeof(CekSenetAnaClass))]
    public interface CekSenetAna : ICekSenetAna
    {
    }

    [Guid("5832E96E-96E1-4450-A4C4-454D9E962C42")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class CekSenetAnaClass : ICekSenetAna, CekSenetAna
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

        /// <summary>
        /// Index is passed as a plain int with no range check here, so an out-of-range value goes
        /// to the native component untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(402)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CekSenet Evrak([In] int Index);

        /// <summary>
        /// Unlike Evrak, this takes no index; the CekSenet it returns is marshaled from a native
        /// interface pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(403)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern CekSenet EvrakYeni();

        /// <summary>
        /// KaydetmeTipi is an enum passed by value, and the bool return is the native result
        /// unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(405)]
        public virtual extern bool EvraklariKaydet([In] TCekSenetEvrakKaydetmeTipi KaydetmeTipi);

        /// <summary>
        /// Mirrors Evrak for Kefil objects: an int index goes in unchecked, and a Kefil interface
        /// pointer comes out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(412)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Kefil Kefil([In] int Index);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(413)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern Kefil yeniKefil();
    }
}
