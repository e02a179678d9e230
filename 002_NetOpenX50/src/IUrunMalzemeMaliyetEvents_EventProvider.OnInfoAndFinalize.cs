using System.Runtime.InteropServices;

namespace NetOpenX50
{
    internal sealed partial class IUrunMalzemeMaliyetEvents_EventProvider
    {
        event IUrunMalzemeMaliyetEvents_OnInfoEventHandler IUrunMalzemeMaliyetEvents_Event.OnInfo
        {
            add { add_OnInfo(value); }
            remove { remove_OnInfo(value); }
        }

        /// <summary>
        /// Unadvises every sink still advised and releases the connection point, so the object
        /// stops calling into them. Dispose calls it; a later add connects again through Init.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    return;
                }

                foreach (IUrunMalzemeMaliyetEvents_SinkHelper sinkHelper in m_aEventSinkHelpers)
                {
                    m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                }

                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
