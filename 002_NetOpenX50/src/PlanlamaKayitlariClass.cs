/*
 * Wraps a creatable COM object that has the same kayit, transaction, log, NDS and IPS block
 * members as PlanBilDegClass and ProjeClass, under the same dispatch IDs, plus PlanlamaKayitGetir.
 * Because the IDs match, IDispatch code written against one of these three classes resolves the
 * shared members by the same numbers on the others. The wrapper holds no fields, so any record
 * state lives in the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ComImport]
    [Guid("68142345-A4BB-4BFC-8FC0-0A4C3CF59663")]
    [CoClass(typeof(PlanlamaKayitlariClass))]
    public interface PlanlamaKayitlari : IPlanlamaKayitlari
    {
    }

    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("68142345-A4BB-4BFC-8FC0-0A4C3CF59663")]
    [ComImport]
    public class PlanlamaKayitlariClass : PlanlamaKayitlari, IPlanlamaKayitlari
    {
        /// <summary>
        /// Restricted and hidden like PlanBilDegClass.HataVer, with the same three-argument shape
        /// and no SetKernel flag.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr), In] string Hata, [MarshalAs(UnmanagedType.BStr), In] string Detay);
        [DispId(301)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void kayitYeni();
        [DispId(302)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void kayitDuzelt();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(303)]
        public virtual extern void kayitSil();
        /// <summary>
        /// Kisit is optional on the C# side. The bool comes straight from the COM object, while a
        /// failing HRESULT is raised as an exception rather than returned as false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(304)]
        public virtual extern bool kayitOku([In] TOkumaTipi OkumaTipi, [MarshalAs(UnmanagedType.BStr), In] string Kisit = "");
        /// <summary>
        /// The enum crosses as its integer value, and no managed code tracks an open transaction or
        /// checks that a begin is followed by an end.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(305)]
        public virtual extern void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
        [DispId(306)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void DorlevelLog([MarshalAs(UnmanagedType.BStr), In] string Aciklama);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(307)]
        public virtual extern int getirAktifNDS([In] TNDSTip NDSTip);
        /// <summary>
        /// Paired in name and number with EndIPSBlockData (311), but the wrapper enforces neither
        /// the pairing nor the order.
        /// </summary>
        [DispId(310)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void BeginIPSBlockData();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(311)]
        public virtual extern void EndIPSBlockData();
        /// <summary>
        /// The three code arguments cross as BSTRs, and BASTAR crosses as a DateTime, which COM
        /// interop marshals as an OLE Automation DATE by default; the void return gives no managed
        /// result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(482)]
        public virtual extern void PlanlamaKayitGetir([MarshalAs(UnmanagedType.BStr), In] string Cari_Kodu, [MarshalAs(UnmanagedType.BStr), In] string Stok_Kodu, [MarshalAs(UnmanagedType.BStr), In] string YapKod, [In] DateTime BASTAR);
    }
}
