using System;
using System.Runtime.InteropServices;

namespace NetOpenX50
{
    /// <summary>
    /// Oto-nom Bakım Ana
    /// </summary>
    [ComImport, Guid("37551DD5-9DCF-43C2-A5AC-0B236183D4FF"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IOtonomBakim
    {
        /// <summary>
        /// Oto-nom bakım için belgeyi yükler
        /// </summary>
        /// <param name="BelgeNo"></param>
        [DispId(207)]
        bool BelgeYukle([In, MarshalAs(UnmanagedType.BStr)] string BelgeNo);

        /// <summary>
        /// Oto-nom bakım için yeni fiş belgesi olusturur
        /// </summary>
        /// <param name="TanimTipi"></param>
        /// <param name="MakineKaynakId"></param>
        [DispId(208)]
        bool yeniFis([In, MarshalAs(UnmanagedType.I4)] TBkmEmriMakTip TanimTipi, [In, MarshalAs(UnmanagedType.I4)] int MakineKaynakId);

        /// <summary>
        /// Son eklenen fiş belgesinin numarasını verir
        /// </summary>
        /// <param name="Seri"></param>
        [DispId(209)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string SonFisNumarasi([In, MarshalAs(UnmanagedType.BStr)] string Seri);

        /// <summary>
        /// Oto-nom bakim belgesinin oto-nom işlemlerini döndürür
        /// </summary>
        [DispId(211)]
        [return: MarshalAs(UnmanagedType.Interface)]
        OtonomBakimIslemi GetOtonomBakimIslemi([In, MarshalAs(UnmanagedType.I4)] int Index);

        /// <summary>
        /// OtonomBakim Belgesini kaydeder
        /// </summary>
        [DispId(212)]
        bool Kaydet();

        /// <summary>
        /// Members must keep their declaration order, because early-bound callers reach each one by
        /// vtable slot position. DispId 213 is the number late-bound IDispatch callers use, so
        /// renumbering or reusing it breaks them even if the name stays the same.
        /// </summary>
        [DispId(213)]
        bool Sil();
    }
}
