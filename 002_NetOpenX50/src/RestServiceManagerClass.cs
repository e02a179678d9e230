/*
 * Wraps a creatable COM object with three calls: StartService returns a bool, KillService returns
 * nothing, and GetServiceAddress returns a string. The wrapper keeps no state between these calls.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ComImport]
    [Guid("3B7D4C11-8B50-45E0-A1F3-28859B17D341")]
    [CoClass(typeof(RestServiceManagerClass))]
    public interface RestServiceManager : IRestServiceManager
    {
    }

    [ClassInterface(ClassInterfaceType.None)]
    [Guid("3B7D4C11-8B50-45E0-A1F3-28859B17D341")]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class RestServiceManagerClass : RestServiceManager, IRestServiceManager
    {
        /// <summary>
        /// A false return and a thrown exception are separate outcomes, because a failing HRESULT
        /// is raised by the interop layer rather than mapped to false.
        /// </summary>
        [DispId(201)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool StartService();
        [DispId(202)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void KillService();
        /// <summary>
        /// The address arrives as a BSTR and is turned into a managed string; the wrapper neither
        /// caches nor checks it.
        /// </summary>
        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetServiceAddress();
    }
}
