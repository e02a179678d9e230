// Stand-in for the maker's SSO service (the sign-in service that ElviRel's SSO client reaches over
// net.tcp): hosts the SSO contract (stubs/DorlevelFramework) and answers GetLogins from the logins
// it holds, kept in a JSON file ([{"UId":"...","AppId":1,"UserId":5,"Pid":1234}, ...]) that
// RemoveLogin writes back. The other operations of the contract are not called by ElviRel.
// Start: mono SsoHost.exe <host:port/path> <logins.json>; the client finds the address in the
// registry value HKLM\Software\Dorlevel\10.0\Sso (under Mono: $MONO_REGISTRY_PATH).
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Threading;
using Dorlevel.Framework.SsoService.SsoContracts.DTO;
using Dorlevel.Framework.SsoService.SsoContracts.Enums;
using Dorlevel.Framework.SsoService.SsoContracts.Interfaces;
using Dorlevel.Framework.SsoService.SsoContracts.Request;
using Dorlevel.Framework.SsoService.SsoContracts.Response;
using Newtonsoft.Json;

namespace SsoHost
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single)]
    public class SsoService : ISsoServiceImpl
    {
        readonly string loginsFile;

        public SsoService(string loginsFile)
        {
            this.loginsFile = loginsFile;
        }

        List<LoginDTO> Logins => JsonConvert.DeserializeObject<List<LoginDTO>>(File.ReadAllText(loginsFile));

        public GetLoginsResponse GetLogins()
        {
            var logins = Logins;
            Console.WriteLine("GetLogins: " + logins.Count + " logins");
            return new GetLoginsResponse { ResultCode = ResultCodes.Success, Logins = logins };
        }

        public RemoveLoginResponse RemoveLogin(RemoveLoginRequest request)
        {
            var logins = Logins;
            int removed = logins.RemoveAll(l => l.UId == request.UId);
            File.WriteAllText(loginsFile, JsonConvert.SerializeObject(logins, Formatting.Indented));
            Console.WriteLine("RemoveLogin " + request.UId + " (pid " + request.Pid + "): " + removed + " removed, " + logins.Count + " left");
            return removed > 0
                ? new RemoveLoginResponse { ResultCode = ResultCodes.Success }
                : new RemoveLoginResponse { ResultCode = ResultCodes.UnExpected, ResultMessage = "Login " + request.UId + " not found." };
        }

        public GetAppSettingsResponse GetAppSettings(GetAppSettingsRequest request) => throw new NotSupportedException();
        public GetAllAppSettingsResponse GetAllAppSettings() => throw new NotSupportedException();
        public GetLicensesResponse GetLicences(string packages) => throw new NotSupportedException();
        public GetSsoUsersResponse GetSsoUsers() => throw new NotSupportedException();

        /// <summary>Opens the service on net.tcp://address.</summary>
        public static ServiceHost Open(string address, string loginsFile)
        {
            var host = new ServiceHost(new SsoService(loginsFile));
            host.AddServiceEndpoint(typeof(ISsoServiceImpl), new NetTcpBinding(SecurityMode.None), "net.tcp://" + address);
            host.Open();
            return host;
        }

        static void Main(string[] args)
        {
            if (args.Length != 2)
            {
                Console.Error.WriteLine("Usage: SsoHost.exe <host:port/path> <logins.json>");
                Environment.Exit(1);
            }
            Open(args[0], args[1]);
            Console.WriteLine("SSO service on net.tcp://" + args[0] + ", logins in " + args[1]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
