/*
 * Bridges .NET OnInfo handlers to a COM connection point. Each add_OnInfo creates a sink helper,
 * registers it with Advise, and records its cookie and delegate. remove_OnInfo finds the first
 * sink holding an equal delegate, unregisters it with Unadvise and drops it. Init creates the
 * connection point and sink list together, and both are released together, so they are either both
 * set or both null; every add and remove runs under lock(this).
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace NetOpenX50
{
    internal sealed partial class IMaliyetMuhasebesiEvents_EventProvider : IMaliyetMuhasebesiEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint pCP = null;
            Guid tmp = new Guid(new byte[] { 94, 146, 204, 185, 107, 245, 41, 67, 188, 165, 72, 91, 56, 192, 4, 82 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            m_ConnectionPoint = (IConnectionPoint)pCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Subscribing the same delegate twice creates two sinks and two Advise registrations, so
        /// that delegate runs once per sink for each event.
        /// </summary>
        public void add_OnInfo(IMaliyetMuhasebesiEvents_OnInfoEventHandler pDelegate)
        {
            IMaliyetMuhasebesiEvents_SinkHelper iMaliyetMuhasebesiEvents_SinkHelper;
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                iMaliyetMuhasebesiEvents_SinkHelper = new IMaliyetMuhasebesiEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(iMaliyetMuhasebesiEvents_SinkHelper, out cookie);
                iMaliyetMuhasebesiEvents_SinkHelper.m_dwCookie = cookie;
                iMaliyetMuhasebesiEvents_SinkHelper.m_OnInfoDelegate = pDelegate;
                m_aEventSinkHelpers.Add(iMaliyetMuhasebesiEvents_SinkHelper);
            }
        }

        public void remove_OnInfo(IMaliyetMuhasebesiEvents_OnInfoEventHandler pDelegate)
        {
            lock (this)
            {
                if (m_aEventSinkHelpers == null)
                {
                    return;
                }

                int count = m_aEventSinkHelpers.Count;
                for (int i = 0; i < count; i++)
                {
                    IMaliyetMuhasebesiEvents_SinkHelper iMaliyetMuhasebesiEvents_SinkHelper = (IMaliyetMuhasebesiEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Delegate.Equals treats delegates with the same target and method as equal,
                    // so a new delegate instance for the same handler still matches.
                    if (iMaliyetMuhasebesiEvents_SinkHelper.m_OnInfoDelegate == null || !iMaliyetMuhasebesiEvents_SinkHelper.m_OnInfoDelegate.Equals(pDelegate))
                    {
                        continue;
                    }

                    // count was read before RemoveAt, and the loop breaks right after it, so
                    // removing an item never shifts an index still to be visited.
                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(iMaliyetMuhasebesiEvents_SinkHelper.m_dwCookie);
                    // Example: with one sink, count is 1, so after removing it the connection
                    // point is released and both fields go null. The next add_OnInfo then runs
                    // Init again.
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

        public IMaliyetMuhasebesiEvents_EventProvider(object connectionPointContainer)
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
