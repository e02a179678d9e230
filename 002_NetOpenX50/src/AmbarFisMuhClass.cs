/*
 * Wraps a COM component for .NET. The AmbarFisMuh interface's CoClass attribute maps new
 * AmbarFisMuh() onto AmbarFisMuhClass, and the runtime dispatches that class's extern methods to
 * the COM object through their DispIds. ComSourceInterfaces names IAmbarFisMuhEvents as the
 * outgoing event interface, and the class also implements IAmbarFisMuhEvents_Event. Event
 * subscriptions made on it therefore go through an event provider such as
 * IAmbarFisMuhEvents_EventProvider, which attaches them to a COM connection point.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ComImport]
    [Guid("5D924286-597C-4099-82B0-13D27577E344")]
    [CoClass(typeof(AmbarFisMuhClass))]
    public interface AmbarFisMuh : IAmbarFisMuh
    {
    }

    [Guid("5D924286-597C-4099-82B0-13D27577E344")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("NetOpenX50.IAmbarFisMuhEvents\0\0")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComImport]
    public class AmbarFisMuhClass : IAmbarFisMuh, AmbarFisMuh, IAmbarFisMuhEvents_Event
    {
        /// <summary>
        /// Flagged restricted and hidden in the type library, with the same DispId 204 and
        /// signature as the matching member of AccountIntegrationClass.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(204)]
        public virtual extern void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr)][In] string Hata, [MarshalAs(UnmanagedType.BStr)][In] string Detay);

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
        /// Kisit is optional: when a caller leaves it out, the C# compiler inserts the declared
        /// default at the call site. The bool result comes straight back from the COM method.
        /// </summary>
        [DispId(304)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool kayitOku([In] TOkumaTipi OkumaTipi, [MarshalAs(UnmanagedType.BStr)][In] string Kisit = "");

        [DispId(305)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void DorlevelTransaction([In] TTransactionTipi TransactionTipi);

        [DispId(306)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void DorlevelLog([MarshalAs(UnmanagedType.BStr)][In] string Aciklama);

        /// <summary>
        /// The TNDSTip value goes to the COM side as passed, and the int it returns is handed back
        /// unchanged.
        /// </summary>
        [DispId(307)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int getirAktifNDS([In] TNDSTip NDSTip);

        /// <summary>
        /// DispIds jump from 307 to 310 here; the runtime reaches each COM member by its DispId,
        /// not by its position in this class.
        /// </summary>
        [DispId(310)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void BeginIPSBlockData();

        [DispId(311)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void EndIPSBlockData();

        [DispId(410)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void Calistir();
    }
}
