// Stand-in for the COM class registry and COM reference counting that 001 fenmeLia reaches
// through System.Runtime.InteropServices.Marshal; compiled into fenmeLia only when not building
// on Windows (see fenmeLia.csproj). Inside namespace fenmeLia this class is found before the
// Marshal of the using directive, so the calls as written create the managed stand-in Kernel.
using System;

namespace fenmeLia
{
    internal static class Marshal
    {
        public static Type GetTypeFromCLSID(Guid clsid)
        {
            return NetOpenX50Server.ComClasses.GetTypeFromCLSID(clsid);
        }

        /// <summary>
        /// A real COM object is released as before; a managed stand-in object has no COM
        /// reference count, and 0 (no references left) is what the caller would see.
        /// </summary>
        public static int ReleaseComObject(object o)
        {
            if (System.Runtime.InteropServices.Marshal.IsComObject(o))
                return System.Runtime.InteropServices.Marshal.ReleaseComObject(o);
            return 0;
        }
    }
}
