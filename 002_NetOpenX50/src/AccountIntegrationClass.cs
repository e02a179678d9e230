/*
 * Exposes a COM component to .NET. The empty AccountIntegration interface carries a CoClass
 * attribute, so callers can write new AccountIntegration() and get an AccountIntegrationClass. The
 * runtime forwards that class's extern methods to the underlying COM object by the listed DispIds,
 * and marshals string arguments as BSTRs.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ComImport]
    [Guid("17EF9C7B-A730-4357-A3A4-FD339B54F554")]
    [CoClass(typeof(AccountIntegrationClass))]
    public interface AccountIntegration : IAccountIntegration
    {
    }

    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [Guid("17EF9C7B-A730-4357-A3A4-FD339B54F554")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    public class AccountIntegrationClass : IAccountIntegration, AccountIntegration
    {
        /// <summary>
        /// Flagged restricted and hidden in the type library; takes an int code and two strings
        /// marshalled as BSTRs.
        /// </summary>
        [TypeLibFunc(TypeLibFuncFlags.FRestricted | TypeLibFuncFlags.FHidden)]
        [DispId(204)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void HataVer([In] int Kod, [MarshalAs(UnmanagedType.BStr)][In] string Hata, [MarshalAs(UnmanagedType.BStr)][In] string Detay);

        [DispId(301)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ProcessOldRecord([MarshalAs(UnmanagedType.BStr)][In] string IntegrationReferenceKey);

        [DispId(302)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void ProcessNewRecord([MarshalAs(UnmanagedType.BStr)][In] string BranchCode);

        /// <summary>
        /// The COM interface pointer that comes back is wrapped by the runtime as an AccountRecord.
        /// </summary>
        [DispId(303)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern AccountRecord NewAccountRecord();
    }
}
