/*
 * Gives .NET code access to a COM object: the Kur interface carries ComImport and CoClass, so
 * writing new Kur() creates a KurClass runtime-callable wrapper. Every KurClass member is an
 * extern stub that the runtime forwards to the COM object, so no state lives in managed code.
 * String arguments are marshalled as BSTRs, and a failing HRESULT from the server surfaces in the
 * caller as an exception.
 */
using System;

namespace NetOpenX50
{
    /// <summary>
    /// This interface has the same Guid as KurClass, and CoClass points at that class; together
    /// they make new on this interface create a KurClass.
    /// </summary>
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("CC18B9A3-B8F2-4AB1-9BFC-5DD117D991CC")]
    [System.Runtime.InteropServices.CoClass(typeof(KurClass))]
    public interface Kur : IKur
    {
    }

    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ClassInterface(((System.Int16)(0)))]
    [System.Runtime.InteropServices.TypeLibType(((System.Int16)(2)))]
    [System.Runtime.InteropServices.Guid("CC18B9A3-B8F2-4AB1-9BFC-5DD117D991CC")]
    public class KurClass : IKur, Kur
    {
        /// <summary>
        /// TypeLibFunc value 65 combines the restricted and hidden flags, which keep this member
        /// out of type-library browsers; managed code can still call it.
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

        /// <summary>
        /// The Boolean result comes directly from the COM server, and an omitted Kisit takes the
        /// default declared here.
        /// </summary>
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
    }
}
