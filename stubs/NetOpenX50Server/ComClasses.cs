// Stand-in for the COM class registry entries of the ERP's COM server: the CLSIDs the project
// creates objects from, mapped to the managed stand-in classes (used where COM creation is not
// available, i.e. under Mono).
using System;
using System.Collections.Generic;

namespace NetOpenX50Server
{
    public static class ComClasses
    {
        private static readonly Dictionary<Guid, Type> classes = new Dictionary<Guid, Type>
        {
            { new Guid("65EB3876-89FF-459F-BF24-02E8DD7F2DB2"), typeof(Kernel) },
        };

        /// <summary>
        /// The stand-in class registered under clsid; like the registry lookup, an unknown CLSID
        /// is an error.
        /// </summary>
        public static Type GetTypeFromCLSID(Guid clsid)
        {
            if (classes.TryGetValue(clsid, out Type type))
                return type;
            throw new System.Runtime.InteropServices.COMException($"Class not registered: {{{clsid}}}", unchecked((int)0x80040154));
        }
    }
}
