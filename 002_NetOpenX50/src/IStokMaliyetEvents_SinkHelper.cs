/*
 * Receives OnInfo from the COM source for IStokMaliyetEvents and forwards it to the stored
 * delegate when one is set. m_dwCookie holds the Advise cookie that identifies this sink's
 * registration.
 */
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class IStokMaliyetEvents_SinkHelper : IStokMaliyetEvents
    {
        public IStokMaliyetEvents_OnInfoEventHandler m_OnInfoDelegate;
        public int m_dwCookie;

        public void OnInfo()
        {
            if (m_OnInfoDelegate != null)
            {
                m_OnInfoDelegate();
            }
        }

        internal IStokMaliyetEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnInfoDelegate = null;
        }
    }
}
