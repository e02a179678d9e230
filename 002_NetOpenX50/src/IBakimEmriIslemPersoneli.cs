/*
 * Declares a dual COM interface whose only members are Kaydet and Sil; both are forwarded by the
 * runtime and return the COM method's bool.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType((short) 0x1040), Guid("594A2810-3DAC-4D5D-A8BC-9109873001BC"), ComImport]
    public interface IBakimEmriIslemPersoneli
    {
        [DispId(204), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Kaydet();
        [DispId(0xcd), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool Sil();
    }
}
