/*
 * Wraps a creatable COM object with the kayitYeni, kayitDuzelt, kayitSil and kayitOku calls, the
 * transaction and log calls, getirAktifNDS, an IPS block pair and two Yansit operations that take
 * a RevizyonNo. Its shared members use the same dispatch IDs as PlanlamaKayitlariClass and
 * ProjeClass: 204, 301 to 307, 310 and 311. Late-bound callers therefore reach them by the same
 * numbers on all three classes. Only PlanaYansit (401) and ReceteyeYansit (402) are its own.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ComImport]
    [Guid("1A5005D0-05F8-4EA0-A83C-040516FE238A")]
    [CoClass(typeof(PlanBilDegClass))]
    public interface PlanBilDeg : IPlanBilDeg
    {
    }

    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("1A5005D0-05F8-4EA0-A83C-040516FE238A")]
    [ComImport]
    public class PlanBilDegClass : PlanBilDeg, IPlanBilDeg
    {
        /// <summary>
        /// Restricted and hidden. This HataVer takes no SetKernel flag, unlike DorlevelHataClass.
        /// </summary>
        [DispId(204)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr), In] string Hata, [MarshalAs(UnmanagedType.BStr), In] string Detay);
        [DispId(301)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void kayitYeni();
        [DispId(302)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void kayitDuzelt();
        [DispId(303)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void kayitSil();
        /// <summary>
        /// Returns the object's bool. Kisit is optional in C#, and a caller that leaves it out
        /// sends this signature's default as a BSTR.
        /// </summary>
        [DispId(304)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool kayitOku([In] TOkumaTipi OkumaTipi, [MarshalAs(UnmanagedType.BStr), In] string Kisit = "");
        /// <summary>
        /// TransactionTipi is sent as the integer value of the TTransactionTipi enum, and nothing
        /// on the managed side tracks whether a transaction is open.
        /// </summary>
        [DispId(305)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void DorlevelTransaction([In] TTransactionTipi TransactionTipi);
        [DispId(306)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void DorlevelLog([MarshalAs(UnmanagedType.BStr), In] string Aciklama);
        /// <summary>
        /// Returns the int the COM object gives for the NDSTip value; the wrapper converts nothing
        /// beyond the enum's integer.
        /// </summary>
        [DispId(307)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int getirAktifNDS([In] TNDSTip NDSTip);
        /// <summary>
        /// Declared next to EndIPSBlockData (310 and 311), but nothing in the wrapper pairs or
        /// orders the two calls, so a missing End call is not caught here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(310)]
        public virtual extern void BeginIPSBlockData();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(311)]
        public virtual extern void EndIPSBlockData();
        /// <summary>
        /// Both flags are bools, which COM interop marshals as VARIANT_BOOL by default, and
        /// RevizyonNo crosses as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(401)]
        public virtual extern void PlanaYansit([MarshalAs(UnmanagedType.BStr), In] string RevizyonNo, [In] bool SadeceMamullereYansitilsin);
        /// <summary>
        /// Same argument shape as PlanaYansit, a BSTR revision string plus one VARIANT_BOOL flag,
        /// under its own dispatch ID 402.
        /// </summary>
        [DispId(402)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ReceteyeYansit([MarshalAs(UnmanagedType.BStr), In] string RevizyonNo, [In] bool YansitilmamisKayitlardaDevamEdilsin);
    }
}
