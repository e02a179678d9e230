/*
 * Declares a dual COM interface with four argument-free members, Kaydet, Sil, SatinAlmaTalebiAc
 * and StokHareketKaydiOlustur. Each is forwarded by the runtime and returns the COM method's bool.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("36E40CAD-CB51-48FD-9AC7-4C12B79F482D"), TypeLibType((short) 0x1040), ComImport]
    public interface IBakimEmriIslemStogu
    {
        /// <summary>
        /// The DispIds run from 0xce to 0xd1 in the same order as the declarations, which also
        /// fixes the vtable slots.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xce)]
        bool Kaydet();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcf)]
        bool Sil();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd0)]
        bool SatinAlmaTalebiAc();
        [DispId(0xd1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool StokHareketKaydiOlustur();
    }
}
