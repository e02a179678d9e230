/*
 * Wraps a COM class that also raises events. Besides the members it shares with KurClass, it adds
 * Calistir at DispId 410 and names IMaliyetMuhasebesiEvents as its COM source interface. Because
 * of that, a handler added to OnInfo is connected by the runtime to the server's connection point
 * and runs whenever the server fires the event. All methods are extern stubs and keep no managed
 * state.
 */
using System;

namespace NetOpenX50
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("CC4A5470-1C58-4115-9179-0332DD4D6824")]
    [System.Runtime.InteropServices.CoClass(typeof(MaliyetMuhasebesiClass))]
    public interface MaliyetMuhasebesi : IMaliyetMuhasebesi
    {
    }

    [System.Runtime.InteropServices.ClassInterface(((System.Int16)(0)))]
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.ComSourceInterfaces("NetOpenX50.IMaliyetMuhasebesiEvents\0\0")]
    [System.Runtime.InteropServices.TypeLibType(((System.Int16)(2)))]
    [System.Runtime.InteropServices.Guid("CC4A5470-1C58-4115-9179-0332DD4D6824")]
    public class MaliyetMuhasebesiClass : IMaliyetMuhasebesi, MaliyetMuhasebesi, IMaliyetMuhasebesiEvents_Event
    {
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
        /// Calistir has no arguments and no return value, so a caller learns of progress only
        /// through OnInfo callbacks; a failure HRESULT surfaces as an exception.
        /// </summary>
        [System.Runtime.InteropServices.DispId(410)]
        public virtual extern void Calistir();

        /// <summary>
        /// Adding or removing a handler goes through IMaliyetMuhasebesiEvents_Event to the source
        /// interface named above, and the delegate type fixes the signature the callback must have.
        /// </summary>
        public virtual extern event IMaliyetMuhasebesiEvents_OnInfoEventHandler OnInfo;
    }
}
