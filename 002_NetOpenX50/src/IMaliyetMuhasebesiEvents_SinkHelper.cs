/*
 * Receives OnInfo from the COM source for IMaliyetMuhasebesiEvents and forwards it to the stored
 * delegate, doing nothing when none is set. m_dwCookie keeps the Advise cookie the provider later
 * hands to Unadvise.
 */
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IMaliyetMuhasebesiEvents_SinkHelper : IMaliyetMuhasebesiEvents
    {
        public IMaliyetMuhasebesiEvents_OnInfoEventHandler m_OnInfoDelegate;
        public int m_dwCookie;

        public void OnInfo()
        {
            if (m_OnInfoDelegate != null)
            {
                m_OnInfoDelegate();
            }
        }

        internal IMaliyetMuhasebesiEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnInfoDelegate = null;
        }
    }
}
