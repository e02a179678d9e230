using System.Runtime.InteropServices;

namespace NetOpenX50
{
    /// <summary>
    /// Source dispinterface of these events; it declares none. Its IID is the one the event
    /// provider looks up.
    /// </summary>
    [Guid("E8E0705F-791D-4B13-BDB7-C8F0CF259EC8")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IDagFisOlusEvents
    {
    }

    /// <summary>
    /// .NET side of IDagFisOlusEvents. Adding or removing a handler goes through the event
    /// provider, which advises a sink on the object's connection point.
    /// </summary>
    [ComEventInterface(typeof(IDagFisOlusEvents), typeof(IDagFisOlusEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface IDagFisOlusEvents_Event
    {
    }
}
