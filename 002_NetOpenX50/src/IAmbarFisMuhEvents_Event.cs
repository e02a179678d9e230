using System.Runtime.InteropServices;

namespace NetOpenX50
{
    /// <summary>
    /// Source dispinterface of these events; it declares none. Its IID is the one the event
    /// provider looks up.
    /// </summary>
    [Guid("F8745AC2-ACB1-455B-9B00-EFB9AA0B43A2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IAmbarFisMuhEvents
    {
    }

    /// <summary>
    /// .NET side of IAmbarFisMuhEvents. Adding or removing a handler goes through the event
    /// provider, which advises a sink on the object's connection point.
    /// </summary>
    [ComEventInterface(typeof(IAmbarFisMuhEvents), typeof(IAmbarFisMuhEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface IAmbarFisMuhEvents_Event
    {
    }
}
