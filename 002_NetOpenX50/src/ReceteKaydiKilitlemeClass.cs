/*
 * Wraps a creatable COM object that holds a set of BelgeKilitlemeSeciliKullanici entries.
 * SeciliKullaniciEkle adds one by KullaniciAdi and returns an int. Entries are read by index and
 * removed either by name or by index. KayitGetir and Kaydet take no arguments, so they work on the
 * object's current state.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ComImport]
    [Guid("0ACC4C4E-90A8-4A4F-8BB5-F7F3D191ED80")]
    [CoClass(typeof(ReceteKaydiKilitlemeClass))]
    public interface ReceteKaydiKilitleme : IReceteKaydiKilitleme
    {
    }

    [Guid("0ACC4C4E-90A8-4A4F-8BB5-F7F3D191ED80")]
    [ClassInterface(ClassInterfaceType.None)]
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    public class ReceteKaydiKilitlemeClass : ReceteKaydiKilitleme, IReceteKaydiKilitleme
    {
        [DispId(205)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BelgeKilitlemeSeciliKullanici SeciliKullaniciGetir([In] int Index);
        /// <summary>
        /// Returns an int from the COM object; the code shows no link between it and the Index
        /// taken by SeciliKullaniciGetir.
        /// </summary>
        [DispId(206)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern int SeciliKullaniciEkle([MarshalAs(UnmanagedType.BStr), In] string KullaniciAdi);
        /// <summary>
        /// The dispatch IDs do not follow declaration order (Kaydet is 203), and late-bound callers
        /// depend on these exact numbers.
        /// </summary>
        [DispId(203)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern bool Kaydet();
        [DispId(207)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void KayitGetir();
        /// <summary>
        /// Removes by name here and by position in SeciliKullaniciSilByIndex; no managed code
        /// handles duplicate names.
        /// </summary>
        [DispId(208)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void SeciliKullaniciSil([MarshalAs(UnmanagedType.BStr), In] string KullaniciAdi);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(209)]
        public virtual extern void SeciliKullaniciSilByIndex([In] int Index);
    }
}
