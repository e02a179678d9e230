using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;
using System.Windows.Forms;

namespace ElveTorNetOpenXBridge
{
    /// <summary>
    /// ElveTor starts the bridge with "port dbType dbName user password branch" and waits for the
    /// line with "Press"; then it reaches the service at ipc://localhost:port/BridgeRemoteObj. The
    /// bridge runs until the add-in ends it (DestroyExtractor); its main thread shows the lookups.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            ChannelServices.RegisterChannel(new IpcServerChannel("localhost:" + args[0]), false);
            BridgeService lService = new BridgeService();
            RemotingServices.Marshal(lService, "BridgeRemoteObj");
            lService.NetsiseBaglan(int.Parse(args[1]), args[2], args[3], args[4], int.Parse(args[5]));
            Console.WriteLine("NetOpenX bridge ready at ipc://localhost:" + args[0] + "/BridgeRemoteObj. Press Ctrl+C to stop it.");
            Application.Run();
        }
    }
}
