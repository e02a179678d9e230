/*
 * Links .NET event handlers to the COM connection point for IDagFisOlusEvents. The constructor
 * casts the source object to a connection point container. Init looks up the events interface's
 * connection point there and creates the list that will hold sink helpers.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace NetOpenX50
{
    internal sealed partial class IDagFisOlusEvents_EventProvider : IDagFisOlusEvents_Event, IDisposable
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private IConnectionPoint m_ConnectionPoint;

        private void Init()
        {
            IConnectionPoint pCP = null;
            Guid tmp = new Guid(new byte[] { 95, 112, 224, 232, 29, 121, 19, 75, 189, 183, 200, 240, 207, 37, 158, 200 });
            m_ConnectionPointContainer.FindConnectionPoint(ref tmp, out pCP);
            m_ConnectionPoint = (IConnectionPoint)pCP;
            m_aEventSinkHelpers = new ArrayList();
        }

        public IDagFisOlusEvents_EventProvider(object connectionPointContainer)
        {
            m_ConnectionPointContainer = (IConnectionPointContainer)connectionPointContainer;
        }

        /// <summary>
        /// Calls Finalize explicitly, then GC.SuppressFinalize keeps the runtime from running
        /// finalization for this object again.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
