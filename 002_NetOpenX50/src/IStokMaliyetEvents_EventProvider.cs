/*
 * Connects .NET OnInfo handlers to the COM connection point for IStokMaliyetEvents. add_OnInfo
 * fetches the connection point through Init when none is held, then advises a fresh sink helper
 * carrying the delegate and its cookie. remove_OnInfo unadvises and drops the first matching sink,
 * and it releases the connection point once no sinks remain. Both methods lock on this instance,
 * so concurrent subscriptions cannot change the list at the same time.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace NetOpenX50
{
    internal sealed partial class IStokMaliyetEvents_EventProvider : IStokMaliyetEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint pCP = null;
            Guid tmp = new Guid(new byte[] { 131, 155, 35, 144, 93, 95, 79, 74, 172, 158, 221, 97, 248, 95, 125, 63 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            m_ConnectionPoint = (IConnectionPoint)pCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        /// <summary>
        /// Every call adds a separate sink, even for a delegate already subscribed; each one must
        /// be removed by its own remove_OnInfo call.
        /// </summary>
        public void add_OnInfo(IStokMaliyetEvents_OnInfoEventHandler pDelegate)
        {
            IStokMaliyetEvents_SinkHelper iStokMaliyetEvents_SinkHelper;
            lock (this)
            {
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                iStokMaliyetEvents_SinkHelper = new IStokMaliyetEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(iStokMaliyetEvents_SinkHelper, out cookie);
                iStokMaliyetEvents_SinkHelper.m_dwCookie = cookie;
                iStokMaliyetEvents_SinkHelper.m_OnInfoDelegate = pDelegate;
                m_aEventSinkHelpers.Add(iStokMaliyetEvents_SinkHelper);
            }
        }

        public void remove_OnInfo(IStokMaliyetEvents_OnInfoEventHandler pDelegate)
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
                    IStokMaliyetEvents_SinkHelper iStokMaliyetEvents_SinkHelper = (IStokMaliyetEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // A sink with a null delegate never matches. A delegate that matches no sink
                    // leaves the list and the connection point as they were.
                    if (iStokMaliyetEvents_SinkHelper.m_OnInfoDelegate == null || !iStokMaliyetEvents_SinkHelper.m_OnInfoDelegate.Equals(pDelegate))
                    {
                        continue;
                    }

                    // The sink leaves the list before Unadvise, and the loop stops right after, so
                    // the count read earlier stays valid for the indexes already visited.
                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(iStokMaliyetEvents_SinkHelper.m_dwCookie);
                    // Example: when count is 1, the only sink has just been removed, so the
                    // connection point is released and both fields are nulled. The next add_OnInfo
                    // then runs Init again.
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

        public IStokMaliyetEvents_EventProvider(object connectionPointContainer)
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
