using System.Runtime.InteropServices;

namespace NetOpenX50
{
    /// <summary>
    /// Source dispinterface of these events; it declares none. Its IID is the one the event
    /// provider looks up.
    /// </summary>
    [Guid("06404923-6E5A-4CA3-8797-7E684C03DC76")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IDepTransMuhEvents
    {
    }

    /// <summary>
    /// .NET side of IDepTransMuhEvents. Adding or removing a handler goes through the event
    /// provider, which advises a sink on the object's connection point.
    /// </summary>
    [ComEventInterface(typeof(IDepTransMuhEvents), typeof(IDepTransMuhEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface IDepTransMuhEvents_Event
    {
    }
}
