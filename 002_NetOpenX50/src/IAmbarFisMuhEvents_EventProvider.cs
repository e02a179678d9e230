/*
 * Links .NET event handlers to the COM connection point for IAmbarFisMuhEvents. The constructor
 * keeps the source object as a connection point container. Init asks that container for the
 * connection point of the events interface and starts an empty list of sink helpers.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace NetOpenX50
{
    internal sealed partial class IAmbarFisMuhEvents_EventProvider : IAmbarFisMuhEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint pCP = null;
            Guid tmp = new Guid(new byte[] { 194, 90, 116, 248, 177, 172, 91, 69, 155, 0, 239, 185, 170, 11, 67, 162 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            m_ConnectionPoint = (IConnectionPoint)pCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        public IAmbarFisMuhEvents_EventProvider(object connectionPointContainer)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)connectionPointContainer;
        }

        /// <summary>
        /// Runs the Finalize cleanup directly, then GC.SuppressFinalize stops the runtime from
        /// finalizing this object a second time.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
