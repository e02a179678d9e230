/*
 * Wraps a creatable COM object that exposes only the members it shares with PlanBilDegClass and
 * PlanlamaKayitlariClass: HataVer, the four kayit calls, DorlevelTransaction, DorlevelLog,
 * getirAktifNDS and the IPS block pair. All of them use the same dispatch IDs as in those classes.
 * It adds no operation of its own, so late-bound code written for that shared set works against it
 * without change.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ComImport]
    [Guid("31FD0AA4-B4F7-4D66-8C4E-9D54A696EC11")]
    [CoClass(typeof(ProjeClass))]
    public interface Proje : IProje
    {
    }

    [ComImport]
    [Guid("31FD0AA4-B4F7-4D66-8C4E-9D54A696EC11")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class ProjeClass : Proje, IProje
    {
        /// <summary>
        /// Restricted and hidden, and like the other two classes with this member set it takes no
        /// SetKernel argument.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr), In] string Hata, [MarshalAs(UnmanagedType.BStr), In] string Detay);
        [DispId(301)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void kayitYeni();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(302)]
        public virtual extern void kayitDuzelt();
        [DispId(303)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void kayitSil();
        /// <summary>
        /// Kisit is optional in C#. A false return and a thrown exception from a failing HRESULT
        /// are separate outcomes for the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(304)]
        public virtual extern bool kayitOku([In] TOkumaTipi OkumaTipi, [MarshalAs(UnmanagedType.BStr), In] string Kisit = "");
        /// <summary>
        /// TransactionTipi crosses as its enum integer, and nothing here records whether a
        /// transaction was started.
        /// </summary>
        [DispId(305)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
        [DispId(306)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void DorlevelLog([MarshalAs(UnmanagedType.BStr), In] string Aciklama);
        [DispId(307)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int getirAktifNDS([In] TNDSTip NDSTip);
        /// <summary>
        /// Forms a pair with EndIPSBlockData by name and ID (310 and 311); no managed code enforces
        /// the pairing or its order.
        /// </summary>
        [DispId(310)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void BeginIPSBlockData();
        [DispId(311)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void EndIPSBlockData();
    }
}
