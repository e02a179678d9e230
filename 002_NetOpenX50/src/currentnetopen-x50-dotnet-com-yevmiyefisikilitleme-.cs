/*
 * Wraps a creatable COM class that keeps a list of user entries addressed both by name and by
 * index, plus methods that load and save the record. Methods take user names as BSTRs and indexes
 * as ints, and every method is an extern stub that COM interop forwards to the COM object.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [CoClass(typeof(YevmiyeFisiKilitlemeClass))]
    [ComImport]
    [Guid("138C117D-D870-4159-B77C-3EE72AADD90A")]
    public interface YevmiyeFisiKilitleme : IYevmiyeFisiKilitleme
    {
    }

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("138C117D-D870-4159-B77C-3EE72AADD90A")]
    public class YevmiyeFisiKilitlemeClass : IYevmiyeFisiKilitleme, YevmiyeFisiKilitleme
    {
        /// <summary>
        /// The returned COM interface pointer is wrapped in a runtime callable wrapper typed as
        /// BelgeKilitlemeSeciliKullanici.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(205)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern BelgeKilitlemeSeciliKullanici SeciliKullaniciGetir([In] int Index);

        /// <summary>
        /// Adds an entry by user name and returns the int that the COM object reports.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(206)]
        public virtual extern int SeciliKullaniciEkle([In] [MarshalAs(UnmanagedType.BStr)] string KullaniciAdi);

        /// <summary>
        /// Returns the COM object's bool result; the code does not turn a false result into an
        /// exception.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(203)]
        public virtual extern bool Kaydet();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(207)]
        public virtual extern void KayitGetir();

        /// <summary>
        /// There are two removal methods: this one takes a user name, and SeciliKullaniciSilByIndex
        /// takes the same int index that SeciliKullaniciGetir uses.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(208)]
        public virtual extern void SeciliKullaniciSil([In] [MarshalAs(UnmanagedType.BStr)] string KullaniciAdi);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(209)]
        public virtual extern void SeciliKullaniciSilByIndex([In] int Index);
    }
}
