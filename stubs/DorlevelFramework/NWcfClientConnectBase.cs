// Stand-in for the maker's WCF client base class (Dorlevel.Framework.Service.Client), which can't
// be had here: one cached channel per client, opened on the first call and dropped by Disconnect.
using System;
using System.Diagnostics;
using System.ServiceModel;

namespace Dorlevel.Framework.Service.Client
{
    public abstract class NWcfClientConnectBase<TService, TSelf> where TService : class
    {
        private TService _proxy;

        protected abstract string GetClientConnAddrKey();
        protected abstract string GetEndPointAddress();
        protected abstract string Msg_EndPointNotFoundException();
        protected abstract string Msg_ServiceClosing();
        protected abstract string Msg_ServiceClosed();
        protected abstract string Msg_ServiceFaulted();
        protected abstract TService CreateChannel(string addr, TimeSpan? operationTimeout);

        protected virtual SecurityMode WcfSecurityMode()
        {
            return SecurityMode.None;
        }

        /// <summary>
        /// Runs the action on the channel. A failure goes to onError, and is thrown on to the caller
        /// only when rethrow is set.
        /// </summary>
        protected void Call(Action<TService> action, Action<Exception> onError, bool rethrow = true)
        {
            try
            {
                if (_proxy == null)
                {
                    _proxy = CreateChannel(GetEndPointAddress(), null);
                    ((ICommunicationObject)_proxy).Faulted += (s, e) => Trace.WriteLine(Msg_ServiceFaulted());
                }
                action(_proxy);
            }
            catch (Exception ex)
            {
                var error = ex is EndpointNotFoundException ? new EndpointNotFoundException(Msg_EndPointNotFoundException(), ex) : ex;
                onError(error);
                if (rethrow)
                    throw error;
            }
        }

        public void Disconnect()
        {
            if (_proxy == null)
                return;
            Trace.WriteLine(Msg_ServiceClosing());
            var channel = (ICommunicationObject)_proxy;
            _proxy = null;
            if (channel.State == CommunicationState.Faulted)
                channel.Abort();
            else
                channel.Close();
            Trace.WriteLine(Msg_ServiceClosed());
        }
    }
}
