/*
 * Connects .NET OnInfo handlers to the COM connection point for IUrunMalzemeMaliyetEvents, whose
 * events carry three by-reference values. Each subscription advises its own sink helper, and each
 * removal unadvises the first sink with an equal delegate. Init and the final removal create and
 * release the connection point and sink list as a pair. lock(this) serializes changes to the list.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace NetOpenX50
{
    internal sealed partial class IUrunMalzemeMaliyetEvents_EventProvider : IUrunMalzemeMaliyetEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint pCP = null;
            // The byte array is the identifier of the events interface whose connection point is
            // requested from the container.
            Guid tmp = new Guid(new byte[] { 138, 109, 7, 158, 243, 136, 41, 64, 155, 229, 94, 229, 214, 179, 189, 49 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            m_ConnectionPoint = (IConnectionPoint)pCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        public void add_OnInfo(IUrunMalzemeMaliyetEvents_OnInfoEventHandler pDelegate)
        {
            IUrunMalzemeMaliyetEvents_SinkHelper iUrunMalzemeMaliyetEvents_SinkHelper;
            lock (this)
            {
                // m_ConnectionPoint is null before the first subscription and after the last
                // removal; Init then rebuilds both the connection point and the list.
                if (m_ConnectionPoint == null)
                {
                    Init();
                }

                iUrunMalzemeMaliyetEvents_SinkHelper = new IUrunMalzemeMaliyetEvents_SinkHelper();
                int cookie = 0;
                // The returned cookie is saved on the sink so that remove_OnInfo can pass it to
                // Unadvise.
                m_ConnectionPoint.Advise(iUrunMalzemeMaliyetEvents_SinkHelper, out cookie);
                iUrunMalzemeMaliyetEvents_SinkHelper.m_dwCookie = cookie;
                iUrunMalzemeMaliyetEvents_SinkHelper.m_OnInfoDelegate = pDelegate;
                m_aEventSinkHelpers.Add(iUrunMalzemeMaliyetEvents_SinkHelper);
            }
        }

        public void remove_OnInfo(IUrunMalzemeMaliyetEvents_OnInfoEventHandler pDelegate)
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
                    IUrunMalzemeMaliyetEvents_SinkHelper iUrunMalzemeMaliyetEvents_SinkHelper = (IUrunMalzemeMaliyetEvents_SinkHelper)m_aEventSinkHelpers[i];
                    // Equality follows Delegate.Equals, so only a delegate with the same target
                    // and method removes a sink, and only the first such sink is removed.
                    if (iUrunMalzemeMaliyetEvents_SinkHelper.m_OnInfoDelegate == null || !iUrunMalzemeMaliyetEvents_SinkHelper.m_OnInfoDelegate.Equals(pDelegate))
                    {
                        continue;
                    }

                    m_aEventSinkHelpers.RemoveAt(i);
                    m_ConnectionPoint.Unadvise(iUrunMalzemeMaliyetEvents_SinkHelper.m_dwCookie);
                    // Example: with one sink registered, count is 1, so removing it releases the
                    // connection point and nulls both fields. Any later remove_OnInfo returns
                    // early at the null check.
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

        public IUrunMalzemeMaliyetEvents_EventProvider(object connectionPointContainer)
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
