using System.Runtime.InteropServices;

namespace NetOpenX50
{
    /// <summary>
    /// .NET side of IMaliyetMuhasebesiEvents. Adding or removing a handler goes through the event
    /// provider, which advises a sink on the object's connection point.
    /// </summary>
    [ComEventInterface(typeof(IMaliyetMuhasebesiEvents), typeof(IMaliyetMuhasebesiEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface IMaliyetMuhasebesiEvents_Event
    {
        event IMaliyetMuhasebesiEvents_OnInfoEventHandler OnInfo;
    }
}
