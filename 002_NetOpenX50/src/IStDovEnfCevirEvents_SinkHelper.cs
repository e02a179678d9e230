/*
 * Receives OnInfo from the COM source for IStDovEnfCevirEvents and forwards it to the stored
 * delegate, or ignores it if none is set. m_dwCookie holds the cookie used to Unadvise this sink.
 */
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IStDovEnfCevirEvents_SinkHelper : IStDovEnfCevirEvents
    {
        public IStDovEnfCevirEvents_OnInfoEventHandler m_OnInfoDelegate;
        public int m_dwCookie;

        public void OnInfo()
        {
            if (m_OnInfoDelegate != null)
            {
                m_OnInfoDelegate();
            }
        }

        internal IStDovEnfCevirEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnInfoDelegate = null;
        }
    }
}
