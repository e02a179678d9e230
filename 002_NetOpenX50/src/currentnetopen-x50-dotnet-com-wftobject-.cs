/*
 * Exposes a COM class for IWorkFlowTra through a coclass interface, so new WFTObject() activates
 * it through COM. Every method is an extern InternalCall stub: COM interop supplies the body and
 * forwards each call to the COM object. Arguments are marshaled as declared: C# strings cross as
 * BSTRs, and ints, enums and bool results pass straight through.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ComImport]
    [Guid("4EACBCD3-7076-4ADC-B3AD-534BCC3BC319")]
    [CoClass(typeof(WFTObjectClass))]
    public interface WFTObject : IWorkFlowTra
    {
    }

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("4EACBCD3-7076-4ADC-B3AD-534BCC3BC319")]
    [ClassInterface(ClassInterfaceType.None)]
    public class WFTObjectClass : IWorkFlowTra, WFTObject
    {
        /// <summary>
        /// The restricted and hidden flags keep this member out of type-library browsers and
        /// scripting clients; the code passes one int and two BSTR strings.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [DispId(204)]
        public virtual extern void HataVer([In] int Kod, [In] [MarshalAs(UnmanagedType.BStr)] string Hata, [In] [MarshalAs(UnmanagedType.BStr)] string Detay);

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
        /// Kisit is optional in C#: when a caller leaves it out, the compiler fills in the declared
        /// default. The bool result is whatever the COM call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(304)]
        public virtual extern bool kayitOku([In] TOkumaTipi OkumaTipi, [In] [MarshalAs(UnmanagedType.BStr)] string Kisit = "");

        /// <summary>
        /// The enum argument is marshaled as its underlying integer value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(305)]
        public virtual extern void DorlevelTransaction([In] TTransactionTipi TransactionTipi);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(306)]
        public virtual extern void DorlevelLog([In] [MarshalAs(UnmanagedType.BStr)] string Aciklama);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(307)]
        public virtual extern int getirAktifNDS([In] TNDSTip NDSTip);

        /// <summary>
        /// The dispatch ids jump from 307 to 310 here and from 311 to 417 below; each value is the
        /// member's identifier in the type library, not a position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(310)]
        public virtual extern void BeginIPSBlockData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(311)]
        public virtual extern void EndIPSBlockData();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(417)]
        public virtual extern void Calistir();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(418)]
        public virtual extern void IsAkistanSil();
    }
}
