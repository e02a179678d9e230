/*
 * Declares a dual COM interface derived from IBelgeKilitleme that keeps a set of selected users.
 * Users are added and removed by KullaniciAdi, and are fetched or removed by Index. It also has
 * the argument-free members Kaydet and KayitGetir, all executed by the COM server.
 */
namespace NetOpenX50
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Guid("E75704E0-7BAE-4E5C-99DD-C7FFF383E90D"), TypeLibType((short) 0x1040), ComImport]
    public interface IBakimEmriKilitleme : IBelgeKilitleme
    {
        [DispId(0xcd), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        BelgeKilitlemeSeciliKullanici SeciliKullaniciGetir([In] int Index);
        /// <summary>
        /// SeciliKullaniciEkle returns an int that the COM object produces for the added name, and
        /// the declaration does not say what that value means.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xce)]
        int SeciliKullaniciEkle([In, MarshalAs(UnmanagedType.BStr)] string KullaniciAdi);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xcb)]
        bool Kaydet();
        [DispId(0xcf), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void KayitGetir();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0xd0)]
        void SeciliKullaniciSil([In, MarshalAs(UnmanagedType.BStr)] string KullaniciAdi);
        [DispId(0xd1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SeciliKullaniciSilByIndex([In] int Index);
    }
}
