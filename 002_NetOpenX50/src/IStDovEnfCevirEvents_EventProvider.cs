/*
 * Connects .NET OnInfo handlers to the COM connection point for IStDovEnfCevirEvents. Every
 * subscription gets its own sink helper, registered with Advise, with the returned cookie and the
 * delegate stored on it. Unsubscribing unregisters and drops the first sink whose delegate is
 * equal. All work happens under lock(this), and the connection point is fetched lazily by Init and
 * released when the last sink is removed.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace NetOpenX50
{
    internal sealed partial class IStDovEnfCevirEvents_EventProvider : IStDovEnfCevirEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint pCP = null;
            Guid tmp = new Guid(new byte[] { 0, 227, 3, 218, 240, 218, 127, 69, 169, 46, 32, 13, 146, 194, 250, 157 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            m_ConnectionPoint = (IConnectionPoint)pCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_OnInfo(IStDovEnfCevirEvents_OnInfoEventHandler pDelegate)
        {
            IStDovEnfCevirEvents_SinkHelper iStDovEnfCevirEvents_SinkHelper;
            lock (this)
            {
                // Init runs on first use and again after the last handler is removed, because
                // removal sets m_ConnectionPoint back to null.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                iStDovEnfCevirEvents_SinkHelper = new IStDovEnfCevirEvents_SinkHelper();
                int cookie = 0;
                // The cookie identifies this registration, and Unadvise later needs it to remove
                // exactly this sink.
                m_ConnectionPoint.Advise(iStDovEnfCevirEvents_SinkHelper, out cookie);
                iStDovEnfCevirEvents_SinkHelper.m_dwCookie = cookie;
                iStDovEnfCevirEvents_SinkHelper.m_OnInfoDelegate = pDelegate;
                m_aEventSinkHelpers.Add(iStDovEnfCevirEvents_SinkHelper);
            }
        }

        public void remove_OnInfo(IStDovEnfCevirEvents_OnInfoEventHandler pDelegate)
        {
            lock (this)
            {
                // The list is null before any subscription and after the last removal, so removing
                // a handler then does nothing.
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                int count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    IStDovEnfCevirEvents_SinkHelper iStDovEnfCevirEvents_SinkHelper = (IStDovEnfCevirEvents_SinkHelper)m_aEventSinkHelpers[i];
                    if (iStDovEnfCevirEvents_SinkHelper.m_OnInfoDelegate == null || !iStDovEnfCevirEvents_SinkHelper.m_OnInfoDelegate.Equals(pDelegate))
                    {
                        continue;
                    }

                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(iStDovEnfCevirEvents_SinkHelper.m_dwCookie);
                    // Example: a single registered sink gives count 1, so once it is unadvised the
                    // connection point is released and the list dropped, leaving the provider as
                    // it was before any subscription.
                    if (count <= 1)
                    {
                        Marshal.ReleaseComObject(m_ConnectionPoint);
                        m_ConnectionPoint = null;
                        m_aEventSinkHelpers = null;
                    }

                    break;
                }
            }
        }

        public IStDovEnfCevirEvents_EventProvider(object connectionPointContainer)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)connectionPointContainer;
        }

        public void Dispose()
        {
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
