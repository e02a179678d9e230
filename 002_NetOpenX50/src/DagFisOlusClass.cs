/*
 * Wraps the DagFisOlus COM component, which also raises events. ComSourceInterfaces names
 * IDagFisOlusEvents as its source interface, and implementing IDagFisOlusEvents_Event lets .NET
 * code subscribe to those events with ordinary += handlers. Its methods are extern stubs forwarded
 * by DispId to the native object; they cover the shared record members and Calistir.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ComImport]
    [Guid("EF5DF0BB-BFA6-44CD-A72D-4F24DE6C6FD5")]
    [CoClass(typeof(DagFisOlusClass))]
    public interface DagFisOlus : IDagFisOlus
    {
    }

    /// <summary>
    /// The source-interface string separates names with null characters and ends with a double
    /// null, the format ComSourceInterfacesAttribute expects.
    /// </summary>
    [Guid("EF5DF0BB-BFA6-44CD-A72D-4F24DE6C6FD5")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("NetOpenX50.IDagFisOlusEvents\0\0")]
    [ComImport]
    public class DagFisOlusClass : IDagFisOlus, DagFisOlus, IDagFisOlusEvents_Event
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
        /// Calistir takes no arguments and returns nothing; a failing HRESULT from the native call
        /// surfaces as a .NET exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(410)]
        public virtual extern void Calistir();
    }
}
