/*
 * Receives OnInfo from the COM source for IUrunMalzemeMaliyetEvents and passes its three
 * by-reference arguments to the stored delegate. m_dwCookie holds the Advise cookie for this sink.
 */
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IUrunMalzemeMaliyetEvents_SinkHelper : IUrunMalzemeMaliyetEvents
    {
        public IUrunMalzemeMaliyetEvents_OnInfoEventHandler m_OnInfoDelegate;
        public int m_dwCookie;

        public void OnInfo(ref string islem, ref string aciklama, ref int dosyano)
        {
            if (m_OnInfoDelegate != null)
            {
                // The delegate takes the arguments as out parameters, so it must assign all three,
                // and what it writes flows back through the ref parameters. With no delegate, the
                // values stay as received.
                m_OnInfoDelegate(out islem, out aciklama, out dosyano);
            }
        }

        internal IUrunMalzemeMaliyetEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_OnInfoDelegate = null;
        }
    }
}
