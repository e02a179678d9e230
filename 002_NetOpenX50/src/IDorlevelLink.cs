using System;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    /// <summary>
    /// Dorlevel Bağlantı nesnesi.
    /// </summary>
    [ComImport, Guid("3B64B0F6-CC6D-4AE4-A723-C5932FD85F57"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IDorlevelLink
    {
        /// <summary>
        /// Parametre eklenecek.
        /// </summary>
        [DispId(203)]
        void ParamEkle([In, MarshalAs(UnmanagedType.BStr)] string Value);
    }
}
