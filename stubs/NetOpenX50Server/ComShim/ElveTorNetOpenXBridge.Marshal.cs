// Stand-in for the COM class registry that 009's NetOpenX bridge (BelriLor) reaches through
// System.Runtime.InteropServices.Marshal; compiled into the bridge only when not building on
// Windows (see BelriLor.csproj), so the Kernel it creates by CLSID is the managed stand-in.
using System;

namespace ElveTorNetOpenXBridge
{
    internal static class Marshal
    {
        public static Type GetTypeFromCLSID(Guid clsid)
        {
            return NetOpenX50Server.ComClasses.GetTypeFromCLSID(clsid);
        }
    }
}
