/*
 * Wraps a COM class whose state is an indexed collection of MamulParcalamaKalem objects, created
 * with YeniKalem, read with KalemGetir and KalemCount, and removed with kalemSil. Each entry has
 * its own indexed KalemSeri list, edited through the KalemSeri methods by passing a KalemIndex. A
 * separate list is filled by SeriEkle and read by SeriOku. FisYukle and IsEmrindenGetir take a
 * string key, while Kaydet and FisUret return Boolean results. All of this state lives in the COM
 * object, so indexes and wrappers from one instance mean nothing on another.
 */
using System;

namespace NetOpenX50
{
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("B9AF83A6-F71F-44B7-8327-D34540AF66B2")]
    [System.Runtime.InteropServices.CoClass(typeof(MamulParcalamaClass))]
    public interface MamulParcalama : IMamulParcalama
    {
    }

    [System.Runtime.InteropServices.ClassInterface(((System.Int16)(0)))]
    [System.Runtime.InteropServices.ComImport]
    [System.Runtime.InteropServices.Guid("B9AF83A6-F71F-44B7-8327-D34540AF66B2")]
    [System.Runtime.InteropServices.TypeLibType(((System.Int16)(2)))]
    public class MamulParcalamaClass : IMamulParcalama, MamulParcalama
    {
        [System.Runtime.InteropServices.TypeLibFunc(((System.Int16)(65)))]
        [System.Runtime.InteropServices.DispId(204)]
        public virtual extern void HataVer(System.Int32 Kod, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Hata, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Detay);

        [System.Runtime.InteropServices.DispId(301)]
        public virtual extern void kayitYeni();

        [System.Runtime.InteropServices.DispId(302)]
        public virtual extern void kayitDuzelt();

        [System.Runtime.InteropServices.DispId(303)]
        public virtual extern void kayitSil();

        [System.Runtime.InteropServices.DispId(304)]
        public virtual extern System.Boolean kayitOku(TOkumaTipi OkumaTipi, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Kisit = "");

        [System.Runtime.InteropServices.DispId(305)]
        public virtual extern void DorlevelTransaction(TTransactionTipi TransactionTipi);

        [System.Runtime.InteropServices.DispId(306)]
        public virtual extern void DorlevelLog([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Aciklama);

        [System.Runtime.InteropServices.DispId(307)]
        public virtual extern System.Int32 getirAktifNDS(TNDSTip NDSTip);

        [System.Runtime.InteropServices.DispId(310)]
        public virtual extern void BeginIPSBlockData();

        [System.Runtime.InteropServices.DispId(311)]
        public virtual extern void EndIPSBlockData();

        /// <summary>
        /// Both the Seri argument and the return value cross the boundary as BSTRs, so the caller
        /// gets an ordinary managed string.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)]
        [System.Runtime.InteropServices.DispId(539)]
        public virtual extern System.String SonFisNumarasi([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Seri);

        [System.Runtime.InteropServices.DispId(540)]
        public virtual extern void IsEmrindenGetir([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String IsEmriNo);

        /// <summary>
        /// All five values are sent by value, the four strings as BSTRs; the Int32 result is
        /// produced by the server.
        /// </summary>
        [System.Runtime.InteropServices.DispId(537)]
        public virtual extern System.Int32 SeriEkle([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Seri1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Seri2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Aciklama1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Aciklama2, System.Double Miktar);

        /// <summary>
        /// The returned interface pointer is wrapped as a KalemSeri runtime-callable wrapper, which
        /// holds a reference to the server's object until it is released.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispId(541)]
        public virtual extern KalemSeri SeriOku(System.Int32 Index);

        /// <summary>
        /// StokKodu goes as a BSTR; the result is an interface pointer to an object owned by the
        /// server, so changes made through the wrapper act on that object.
        /// </summary>
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispId(548)]
        public virtual extern MamulParcalamaKalem YeniKalem([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String StokKodu);

        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        [System.Runtime.InteropServices.DispId(549)]
        public virtual extern MamulParcalamaKalem KalemGetir(System.Int32 Index);

        /// <summary>
        /// Each call asks the server for the count; nothing is cached in managed code.
        /// </summary>
        [System.Runtime.InteropServices.DispId(555)]
        public virtual extern System.Int32 KalemCount();

        /// <summary>
        /// KalemIndex selects the entry whose serial list is changed; the remaining arguments match
        /// those of SeriEkle.
        /// </summary>
        [System.Runtime.InteropServices.DispId(556)]
        public virtual extern System.Int32 KalemSeriEkle(System.Int32 KalemIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Seri1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Seri2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Aciklama1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Aciklama2, System.Double Miktar);

        /// <summary>
        /// Both indexes are Int32 values passed by value, and the Boolean result is decided by the
        /// server.
        /// </summary>
        [System.Runtime.InteropServices.DispId(557)]
        public virtual extern System.Boolean KalemSeriSil(System.Int32 KalemIndex, System.Int32 SeriIndex);

        [System.Runtime.InteropServices.DispId(558)]
        public virtual extern System.Boolean KalemSeriDuzelt(System.Int32 KalemIndex, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Seri1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Seri2, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Aciklama1, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Aciklama2, System.Double Miktar);

        [System.Runtime.InteropServices.DispId(559)]
        [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern KalemSeri KalemSeriGetir(System.Int32 KalemIndex, System.Int32 SeriIndex);

        /// <summary>
        /// The count is read from the server each time, for the entry chosen by KalemIndex.
        /// </summary>
        [System.Runtime.InteropServices.DispId(560)]
        public virtual extern System.Int32 KalemSeriCount(System.Int32 KalemIndex);

        [System.Runtime.InteropServices.DispId(538)]
        public virtual extern System.Boolean kalemSil(System.Int32 Index);

        [System.Runtime.InteropServices.DispId(546)]
        public virtual extern void FisYukle([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] System.String Fisno);

        /// <summary>
        /// This DispId lies far outside the range the other members use; calls bind by this exact
        /// number, so it must match the server's type library.
        /// </summary>
        [System.Runtime.InteropServices.DispId(1610612818)]
        public virtual extern System.Boolean Kaydet();

        [System.Runtime.InteropServices.DispId(406)]
        public virtual extern System.Boolean FisUret();

        /// <summary>
        /// DispId 410 is also used by Calistir in MaliyetMuhasebesiClass; DispIds are scoped to one
        /// interface, so the two do not clash.
        /// </summary>
        [System.Runtime.InteropServices.DispId(410)]
        public virtual extern void MamulFireHesapla();
    }
}
