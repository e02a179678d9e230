/*
 * Links .NET event handlers to the COM connection point for IDepTransMuhEvents. The constructor
 * stores the source object as a connection point container. Init later fetches that container's
 * connection point for the events interface and starts an empty sink helper list.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace NetOpenX50
{
    internal sealed partial class IDepTransMuhEvents_EventProvider : IDepTransMuhEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint pCP = null;
            Guid tmp = new Guid(new byte[] { 35, 73, 64, 6, 90, 110, 163, 76, 135, 151, 126, 104, 76, 3, 220, 118 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            m_ConnectionPoint = (IConnectionPoint)pCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        public IDepTransMuhEvents_EventProvider(object connectionPointContainer)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)connectionPointContainer;
        }

        /// <summary>
        /// Calls Finalize explicitly, then GC.SuppressFinalize prevents a second finalization of
        /// this object by the runtime.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
