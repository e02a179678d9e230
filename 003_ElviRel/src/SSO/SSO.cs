/*
 * Talks to the SSO service over WCF net.tcp. SSOSettingsClient builds on NWcfClientConnectBase:
 * GetEndPointAddress reads an Sso value from the registry, and CreateChannel builds a proxy for
 * that address. Every public method passes Call a proxy action plus an error handler. The handler
 * fills in a response with ResultCode UnExpected and the exception's message, and it calls
 * Disconnect when the failure is a communication error. SSOSettings is the shape that GetSetings
 * deserializes from the settings JSON.
 */
using Dorlevel.Framework.Service.Client;
using Dorlevel.Framework.SsoService.SsoContracts.Interfaces;
using Dorlevel.Framework.SsoService.SsoContracts.Request;
using Dorlevel.Framework.SsoService.SsoContracts.Response;
using ElviRel.Helper;
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace ElviRel.SSO
{
    /// <summary>
    /// Property names must match the keys of the settings JSON that GetSetings deserializes.
    /// </summary>
    public class SSOSettings
    {
        public int LoginTimeout { get; set; }
        public string ConnectionString { get; set; }
        public string LicenseServerUrl { get; set; }
        public string SsoServiceAddr { get; set; }
    }

    public class SSOSettingsClient : NWcfClientConnectBase<ISsoServiceImpl, SSOSettingsClient>
    {
        /// <summary>
        /// No key is given; the address comes from the registry through GetEndPointAddress.
        /// </summary>
        protected override string GetClientConnAddrKey()
        {
            return string.Empty;
        }

        /// <summary>
        /// Checks the HKLM subkeys 10.0, 9.0, 8.0 and 7.0 in that order and stops at the first one
        /// that opens, even if it lacks an Sso value. Convert.ToString of null gives an empty
        /// string, so a 10.0 key without Sso yields "" and the older keys are never read.
        /// </summary>
        private string ReadRegisterySsoTcpUri()
        {
            var baseKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Dorlevel\10.0");
            // OpenSubKey returns null for a subkey that does not exist, so the next one is tried.
            if (UtiliyExtentions.isAssigned(baseKey))
            {
                using (baseKey)
                {
                    return Convert.ToString(baseKey.GetValue(@"Sso", null));
                }
            }

            baseKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Dorlevel\9.0");
            if (UtiliyExtentions.isAssigned(baseKey))
            {
                using (baseKey)
                {
                    return Convert.ToString(baseKey.GetValue(@"Sso", null));
                }
            }

            baseKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Dorlevel\8.0");
            if (UtiliyExtentions.isAssigned(baseKey))
            {
                using (baseKey)
                {
                    return Convert.ToString(baseKey.GetValue(@"Sso", null));
                }
            }

            baseKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\Dorlevel\7.0");
            if (UtiliyExtentions.isAssigned(baseKey))
            {
                using (baseKey)
                {
                    return Convert.ToString(baseKey.GetValue(@"Sso", null));
                }
            }

            // Finding none of the subkeys also gives an empty string.
            return "";
        }

        protected override string GetEndPointAddress()
        {
            var sAddress = ReadRegisterySsoTcpUri();

            // An empty address throws, so no channel is built.
            if (UtiliyExtentions.isNotAssigned(sAddress))
            {
                throw new Exception("Sso servis adresi bulunamadı.");
            }

            return string.Format(@"net.tcp://{0}", sAddress);
        }

        protected override string Msg_EndPointNotFoundException()
        {
            return "Sso servis parametresi bulunamadı";
        }

        protected override string Msg_ServiceClosing()
        {
            return "SSO servis bağlantısı kapatılıyor...";
        }

        protected override string Msg_ServiceClosed()
        {
            return "SSO servis bağlantısı kapatıldı.";
        }

        protected override string Msg_ServiceFaulted()
        {
            return "SSO servis bağlantısında hata..";
        }

        protected override ISsoServiceImpl CreateChannel(string addr, TimeSpan? operationTimeout)
        {
            // A new factory is built per channel. The binding takes its security mode from
            // WcfSecurityMode, sets the receive timeout to TimeSpan.MaxValue, and lifts buffer and
            // message size limits to int.MaxValue so large responses are accepted.
            var channelFactory = new ChannelFactory<ISsoServiceImpl>(new NetTcpBinding(WcfSecurityMode())
            {
                ReceiveTimeout = TimeSpan.MaxValue,
                MaxBufferPoolSize = 2147483647,
                MaxBufferSize = 2147483647,
                MaxReceivedMessageSize = 2147483647,
                PortSharingEnabled = true
            }, new EndpointAddress(addr));

            var proxy = channelFactory.CreateChannel();

            // OperationTimeout is set through IContextChannel because the typed proxy interface
            // does not expose it; without a value, the binding's default stays in effect.
            if (UtiliyExtentions.isAssigned(operationTimeout))
            {
                ((IContextChannel)proxy).OperationTimeout = operationTimeout.Value;
            }
            return proxy;
        }

        /// <summary>
        /// Returns null both when the call fails and when the settings text cannot be deserialized;
        /// callers cannot tell these cases apart.
        /// </summary>
        public SSOSettings GetSetings()
        {
            GetAppSettingsResponse response = null;
            try
            {
                // Unlike the other methods, no third argument is passed, so Call's default for it
                // applies.
                Call(proxy =>
                {
                    response = proxy.GetAppSettings(new GetAppSettingsRequest() { });
                }, error =>
                {
                    response = new GetAppSettingsResponse()
                    {
                        ResultCode = Dorlevel.Framework.SsoService.SsoContracts.Enums.ResultCodes.UnExpected,
                        ResultMessage = error.Message
                    };

                    // Drops the connection when the error, or the exception it wraps one level
                    // down, is a CommunicationException; deeper wrapping is not detected.
                    if (error is CommunicationException || (error.InnerException != null && error.InnerException is CommunicationException))
                    {
                        Disconnect();
                    }
                });
            }
            catch (Exception ex)
            {
                throw ex;
            }

            try
            {
                // The error response built above sets only ResultCode and ResultMessage; if
                // AppSettingsDTO stays null there, this access throws and null is returned.
                // Malformed settings JSON also gives null.
                return JSonSerializer<SSOSettings>.DeSerialize(response.AppSettingsDTO.Settings);
            }
            catch (Exception)
            {
                return null;
            }

        }

        /// <summary>
        /// Returns the raw response, so callers must check ResultCode: a failed call yields
        /// UnExpected with the error message.
        /// </summary>
        public Dorlevel.Framework.SsoService.SsoContracts.Response.GetAllAppSettingsResponse GetAllSetings()
        {
            Dorlevel.Framework.SsoService.SsoContracts.Response.GetAllAppSettingsResponse response = null;

            Call(proxy =>
            {
                response = proxy.GetAllAppSettings();
            }, error =>
            {
                response = new Dorlevel.Framework.SsoService.SsoContracts.Response.GetAllAppSettingsResponse()
                {
                    ResultCode = Dorlevel.Framework.SsoService.SsoContracts.Enums.ResultCodes.UnExpected,
                    ResultMessage = error.Message
                };

                if (error is CommunicationException || (error.InnerException != null && error.InnerException is CommunicationException))
                {
                    Disconnect();
                }
            }
            , false);

            return response;
        }

        public Dorlevel.Framework.SsoService.SsoContracts.Response.GetLicensesResponse GetLicenses(string packages)
        {
            Dorlevel.Framework.SsoService.SsoContracts.Response.GetLicensesResponse response = null;

            Call(proxy =>
            {
                response = proxy.GetLicences(packages);
            }, error =>
            {
                response = new Dorlevel.Framework.SsoService.SsoContracts.Response.GetLicensesResponse()
                {
                    ResultCode = Dorlevel.Framework.SsoService.SsoContracts.Enums.ResultCodes.UnExpected,
                    ResultMessage = error.Message
                };
                // This and the next three methods also log the failure message at Info before
                // deciding on Disconnect.
                LogMe.Add(response.ResultMessage, LogType.Info);

                if (error is CommunicationException || (error.InnerException != null && error.InnerException is CommunicationException))
                {
                    Disconnect();
                }
            }
            , false);
            return response;
        }

        /// <summary>
        /// Same failure handling as getLogins: an UnExpected response carrying the message, logged
        /// at Info.
        /// </summary>
        public Dorlevel.Framework.SsoService.SsoContracts.Response.GetSsoUsersResponse GetSSOUsers()
        {
            Dorlevel.Framework.SsoService.SsoContracts.Response.GetSsoUsersResponse response = null;

            Call(proxy =>
            {
                response = proxy.GetSsoUsers();
            }, error =>
            {
                response = new Dorlevel.Framework.SsoService.SsoContracts.Response.GetSsoUsersResponse()
                {
                    ResultCode = Dorlevel.Framework.SsoService.SsoContracts.Enums.ResultCodes.UnExpected,
                    ResultMessage = error.Message
                };
                LogMe.Add(response.ResultMessage, LogType.Info);

                if (error is CommunicationException || (error.InnerException != null && error.InnerException is CommunicationException))
                {
                    Disconnect();
                }
            }
            , false);

            return response;
        }

        /// <summary>
        /// ServiceParamManager filters the Logins of this response by Pid when the REST service
        /// stops.
        /// </summary>
        public Dorlevel.Framework.SsoService.SsoContracts.Response.GetLoginsResponse getLogins()
        {
            Dorlevel.Framework.SsoService.SsoContracts.Response.GetLoginsResponse response = null;

            Call(proxy =>
            {
                response = proxy.GetLogins();
            }, error =>
            {
                response = new Dorlevel.Framework.SsoService.SsoContracts.Response.GetLoginsResponse()
                {
                    ResultCode = Dorlevel.Framework.SsoService.SsoContracts.Enums.ResultCodes.UnExpected,
                    ResultMessage = error.Message
                };
                LogMe.Add(response.ResultMessage, LogType.Info);

                if (error is CommunicationException || (error.InnerException != null && error.InnerException is CommunicationException))
                {
                    Disconnect();
                }
            }
            , false);

            return response;
        }

        /// <summary>
        /// Called once per matching login from ServiceParamManager; the request identifies the
        /// session by AppId, SSOUserId, Pid and UId.
        /// </summary>
        public Dorlevel.Framework.SsoService.SsoContracts.Response.RemoveLoginResponse removeLogin(RemoveLoginRequest pRemoveLoginRequest)
        {
            Dorlevel.Framework.SsoService.SsoContracts.Response.RemoveLoginResponse response = null;

            Call(proxy =>
            {
                response = proxy.RemoveLogin(pRemoveLoginRequest);
            }, error =>
            {
                response = new Dorlevel.Framework.SsoService.SsoContracts.Response.RemoveLoginResponse()
                {
                    ResultCode = Dorlevel.Framework.SsoService.SsoContracts.Enums.ResultCodes.UnExpected,
                    ResultMessage = error.Message
                };
                LogMe.Add(response.ResultMessage, LogType.Info);

                if (error is CommunicationException || (error.InnerException != null && error.InnerException is CommunicationException))
                {
                    Disconnect();
                }
            }
            , false);

            return response;
        }
    }
}
