/*
 * Wraps a creatable COM object with a record and a list of ProsesKontrolOlcum entries.
 * YeniKontrolNoUret returns a string and BelgeGetir takes a KontrolNo. BelgeKaydet and BelgeSil
 * take no arguments, so they act on whatever state earlier calls left in the COM object. Entries
 * are added by OlcumKodu and then read or removed by position.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    [ComImport]
    [Guid("C1D1BFF9-EBA3-4D93-BFB1-38CBB1B575CC")]
    [CoClass(typeof(ProsesKontrolClass))]
    public interface ProsesKontrol : IProsesKontrol
    {
    }

    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("C1D1BFF9-EBA3-4D93-BFB1-38CBB1B575CC")]
    public class ProsesKontrolClass : ProsesKontrol, IProsesKontrol
    {
        /// <summary>
        /// The string comes back as a BSTR turned into a managed string, and the wrapper neither
        /// stores it nor passes it on to BelgeGetir.
        /// </summary>
        [DispId(209)]
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern string YeniKontrolNoUret();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(210)]
        public virtual extern void BelgeGetir([MarshalAs(UnmanagedType.BStr), In] string KontrolNo);
        [DispId(211)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void BelgeSil();
        [DispId(212)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public virtual extern void BelgeKaydet();
        /// <summary>
        /// Returns a COM interface wrapped as ProsesKontrolOlcum; after creation, entries are
        /// reached by position through OlcumGetir and OlcumSil, not by OlcumKodu.
        /// </summary>
        [DispId(213)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ProsesKontrolOlcum OlcumYeni([MarshalAs(UnmanagedType.BStr), In] string OlcumKodu);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(214)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern ProsesKontrolOlcum OlcumGetir([In] int Index);
        /// <summary>
        /// Index is passed without a managed bounds check, and the call returns nothing to confirm
        /// the removal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [DispId(215)]
        public virtual extern void OlcumSil([In] int Index);
    }
}
