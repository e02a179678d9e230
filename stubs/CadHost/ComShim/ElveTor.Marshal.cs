// Stand-in for the COM reference counting that ElveTor reaches through
// System.Runtime.InteropServices.Marshal; compiled into ElveTor only when not building on Windows
// (see ElveTor.csproj). Inside namespace ElveTor this class is found before the Marshal of the using
// directive, so TaskpaneIntegration's release of the task pane view reaches the managed CAD host.
namespace ElveTor
{
    internal static class Marshal
    {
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
