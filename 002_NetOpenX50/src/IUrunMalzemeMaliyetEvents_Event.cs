using System.Runtime.InteropServices;

namespace NetOpenX50
{
    /// <summary>
    /// .NET side of IUrunMalzemeMaliyetEvents. Adding or removing a handler goes through the event
    /// provider, which advises a sink on the object's connection point.
    /// </summary>
    [ComEventInterface(typeof(IUrunMalzemeMaliyetEvents), typeof(IUrunMalzemeMaliyetEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface IUrunMalzemeMaliyetEvents_Event
    {
        event IUrunMalzemeMaliyetEvents_OnInfoEventHandler OnInfo;
    }
}
