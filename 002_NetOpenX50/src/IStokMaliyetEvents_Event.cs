using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    /// <summary>
    /// Source dispinterface of the events. Its IID is the one the event provider looks up.
    /// </summary>
    [Guid("90239B83-5F5D-4A4F-AC9E-DD61F85F7D3F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface IStokMaliyetEvents
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(201)]
        void OnInfo();
    }

    [ComVisible(false)]
    public delegate void IStokMaliyetEvents_OnInfoEventHandler();

    /// <summary>
    /// .NET side of IStokMaliyetEvents. Adding or removing a handler goes through the event
    /// provider, which advises a sink on the object's connection point.
    /// </summary>
    [ComEventInterface(typeof(IStokMaliyetEvents), typeof(IStokMaliyetEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface IStokMaliyetEvents_Event
    {
        event IStokMaliyetEvents_OnInfoEventHandler OnInfo;
    }
}
