using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    /// <summary>
    /// Source dispinterface of the events. Its IID is the one the event provider looks up.
    /// </summary>
    [Guid("DA03E300-DAF0-457F-A92E-200D92C2FA9D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IStDovEnfCevirEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(201)]
        void OnInfo();
    }

    [ComVisible(false)]
    public delegate void IStDovEnfCevirEvents_OnInfoEventHandler();

    /// <summary>
    /// .NET side of IStDovEnfCevirEvents. Adding or removing a handler goes through the event
    /// provider, which advises a sink on the object's connection point.
    /// </summary>
    [ComEventInterface(typeof(IStDovEnfCevirEvents), typeof(IStDovEnfCevirEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface IStDovEnfCevirEvents_Event
    {
        event IStDovEnfCevirEvents_OnInfoEventHandler OnInfo;
    }
}
