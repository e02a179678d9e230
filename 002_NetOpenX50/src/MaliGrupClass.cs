/*
 * Wraps the MaliGrup COM class in the same way as Kur: a ComImport interface whose CoClass is
 * MaliGrupClass, with extern members that the runtime forwards to the COM object. It declares the
 * same members as KurClass at DispIds 204 and 301 through 311, and adds SahalariTemizle at 401.
 * All data stays in the COM object between calls.
 */
using System;

namespace NetOpenX50
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("F87455AD-64FB-4588-A87C-693F009BE256")]
    [System.Runtime.InteropServices.CoClass(typeof(MaliGrupClass))]
    public interface MaliGrup : IMaliGrup
    {
    }

    /// <summary>
    /// ClassInterface value 0 is ClassInterfaceType.None, so no extra class interface is generated,
    /// and callers reach the members through IMaliGrup or MaliGrup.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(((System.Int16)(0)))]
    [System.Runtime.InteropServices.TypeLibType(((System.Int16)(2)))]
    [System.Runtime.InteropServices.Guid("F87455AD-64FB-4588-A87C-693F009BE256")]
    public class MaliGrupClass : IMaliGrup, MaliGrup
    {
        /// <summary>
        /// It takes an Int32 code and two BSTR strings; the hidden and restricted flags only affect
        /// how tools list the member, not whether it can be called.
        /// </summary>
        [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(65)))]
        [System.Runtime.InteropServices.DispId(204)]
        public virtual extern void HataVer(System.Int32 Kod, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Hata, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Detay);

        [System.Runtime.InteropServices.DispId(301)]
        public virtual extern void kayitYeni();

        [System.Runtime.InteropServices.DispId(302)]
        public virtual extern void kayitDuzelt();

        [System.Runtime.InteropServices.DispId(303)]
        public virtual extern void kayitSil();

        [System.Runtime.InteropServices.DispId(304)]
        public virtual extern System.Boolean kayitOku(TOkumaTipi OkumaTipi, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Kisit = "");

        [System.Runtime.InteropServices.DispId(305)]
        public virtual extern void DorlevelTransaction(TTransactionTipi TransactionTipi);

        [System.Runtime.InteropServices.DispId(306)]
        public virtual extern void DorlevelLog([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Aciklama);

        [System.Runtime.InteropServices.DispId(307)]
        public virtual extern System.Int32 getirAktifNDS(TNDSTip NDSTip);

        [System.Runtime.InteropServices.DispId(310)]
        public virtual extern void BeginIPSBlockData();

        [System.Runtime.InteropServices.DispId(311)]
        public virtual extern void EndIPSBlockData();

        /// <summary>
        /// SahalariTemizle is the only member of this class whose DispId is outside the set it
        /// shares with KurClass; it takes no arguments and returns nothing.
        /// </summary>
        [System.Runtime.InteropServices.DispId(401)]
        public virtual extern void SahalariTemizle();
    }
}
