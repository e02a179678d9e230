namespace NetOpenX50
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// One column of the current NetRS row, as NetRS.FieldByName and NetRS.Fields hand it out:
    /// its name and its value as text or as a whole number.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual), Guid("6FB58678-4A55-401C-8904-CC6AEF379F92")]
    public interface INetField
    {
        string FieldName { [DispId(201)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        string AsString { [DispId(202)] [return: MarshalAs(UnmanagedType.BStr)] get; }
        int AsInteger { [DispId(203)] get; }
    }

    [ComImport, Guid("98F85AAC-4C6D-4AE9-A96A-842BD336B6F3")]
    public interface NetField : INetField
    {
    }
}
