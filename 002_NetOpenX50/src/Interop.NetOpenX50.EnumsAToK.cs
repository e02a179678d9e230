namespace NetOpenX50
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Enum values cross to COM as plain 32-bit integers, as the I4 marshaling on enum parameters
    /// shows, so every number here must match the type library. Renaming a member is harmless, but
    /// renumbering one changes what the COM side receives.
    /// </summary>
    [Guid("DD6A8FEA-2C7A-4DAD-BB3A-761D438213E8")]
    public enum TAcikReceteBilesenSirasi
    {
        
        arbsKodSirasi = 0,
        
        arbsGirisSirasi = 1,
    }
    
    /// <summary>
    /// Mrp Politikalar
    /// </summary>
    [Guid("2E28CDD7-2895-47C7-9356-97DC6C87F893")]
    public enum TAltPolitikaMrp
    {
        
        apmHicbiri = 0,
        
        apmOranlar = 1,
    }
    
    /// <summary>
    /// Alternatifler Tipleri
    /// </summary>
    [Guid("3B421987-DB39-49C5-B637-EFD82380161A")]
    public enum TAlternatifPolitikalar
    {
        
        apHicbiri = 0,
        
        apOranlar = 1,
        
        apOncelikler = 2,
        
        aponcelikSirasiStokBakiyesi = 3,
        
        apOncelikSirasiYuzdeYuz = 4,
    }
    
    /// <summary>
    /// Ambar Harekete Gören Tipler
    /// </summary>
    [Guid("CC84DE18-6F81-4B44-9CCB-0CB6C87D4D4E")]
    public enum TAmbarHarTur
    {
        
        htDevir = 0,
        
        htDepolar = 1,
        
        htUretim = 2,
        
        htMuhtelif = 3,
        
        htKonsinye = 4,
    }
    
    /// <summary>
    /// Bakiye Tipi
    /// </summary>
    [Guid("5320C20C-26FC-4585-9CB7-A80C7ADA4A04")]
    public enum TBakiye
    {
        
        /// <summary>
        /// This type has the same numbers as TBakiyeDepo, but the two are separate types. A cast
        /// between them compiles and keeps the meaning only while both lists stay in step.
        /// </summary>
        bkVerilenDepo = 0,
        
        bkTumDepolar = 1,
    }
    
    /// <summary>
    /// Bakiye Depo
    /// </summary>
    [Guid("594D92F7-A3E2-4941-9C59-8DF4086D921F")]
    public enum TBakiyeDepo
    {
        
        bdVerilenDepo = 0,
        
        bdTumDepolar = 1,
    }
    
    /// <summary>
    /// Banka Havale Eklerinin Tipleri
    /// </summary>
    [Guid("14B55527-67AD-44DF-98D0-754A775B91D0")]
    public enum TBankaHavaleEftTip
    {
        
        tbCariHvl = 0,
        
        tbBankaHvl = 1,
        
        /// <summary>
        /// Virman
        /// </summary>
        tbVirman = 2,
    }
    
    /// <summary>
    /// Belge Kilitleme Durum Tipleri
    /// </summary>
    [Guid("08AFD16D-9A74-448B-A30B-14E49380CBBD")]
    public enum TBelgeKilitDurumTipi
    {
        
        /// <summary>
        /// Kilitli Deðil
        /// </summary>
        bkdKilitliDegil = 0,
        
        /// <summary>
        /// Sadece Bana Açýk
        /// </summary>
        bkdSadeceBanaAcik = 1,
        
        /// <summary>
        /// Seçili Kullanýcýlara Açýk
        /// </summary>
        bkdSeciliKullanicilaraAcik = 2,
        
        /// <summary>
        /// Tüm Kullanýcýlarda Kilitli
        /// </summary>
        bkdTumKullanicilardaKilitli = 3,
    }
    
    /// <summary>
    /// Belge Kilitleme Belge Tipi
    /// </summary>
    [Guid("F564A248-AD8A-4790-9DFB-997F71A00A28")]
    public enum TBelgeKilitlemeBelgeTipi
    {
        
        /// <summary>
        /// The order here differs from TDepoBelgeTipi. For example, bkbtAlisFaturasi is 4 while
        /// dbtAlisFaturasi is 1, so casting one type to the other picks the wrong document.
        /// </summary>
        bkbtIsEmri = 0,
        
        bkbtReceteKaydi = 1,
        
        bkbtBakimEmri = 2,
        
        bkbtYevmiyeFisi = 3,
        
        bkbtAlisFaturasi = 4,
        
        bkbtSatisFaturasi = 5,
        
        bkbtAlisIrsaliyesi = 6,
        
        bkbtSatisIrsaliyesi = 7,
        
        bkbtDat = 8,
        
        bkbtAmbarGiris = 9,
        
        bkbtAmbarCikis = 10,
    }
    
    /// <summary>
    /// Belge tipleri
    /// </summary>
    [Guid("F4466CB6-8A44-4EF6-840C-A430DC1FE7A9")]
    public enum TBelgeTipi
    {
        
        /// <summary>
        /// Zero is default(TBelgeTipi), so an unassigned field of this type reads as btHicBiri.
        /// </summary>
        btHicBiri = 0,
        
        btIsEmri = 1,
        
        btSiparis = 2,
    }
    
    /// <summary>
    /// Otonom Bakým Emri Durumu
    /// </summary>
    [Guid("E80AB199-6ADC-4056-B741-3D51460E03D2")]
    public enum TBkmEmriDurumu
    {
        
        /// <summary>
        /// Zero is the default value, so an unassigned field reads as closed (bedrmKapandi), not as
        /// a first order.
        /// </summary>
        bedrmKapandi = 0,
        
        bedrmIlkEmir = 1,
        
        bedrmDevamEdiyor = 2,
    }
    
    /// <summary>
    /// Otonom Bakýým Emri Ýþlem Durumu
    /// </summary>
    [Guid("A46A549D-85C2-43E3-AF18-463654725A34")]
    public enum TBkmEmriIslemDurumu
    {
        
        /// <summary>
        /// Genel bakým emri iþlem satýrlarý planlamaya gönderilebilir
        /// </summary>
        idAcik = 0,
        
        /// <summary>
        /// Genel bakým emri iþlem satýrlarý planlamaya gönderilemez
        /// </summary>
        idKapali = 1,
    }
    
    /// <summary>
    /// Otonom Bakým Ýþlem Stoðu Hareket Tipi
    /// </summary>
    [Guid("63D826B9-3E33-49A6-B223-DBB8F682363E")]
    public enum TBkmEmriIslemStoguHareketTipi
    {
        
        shtBilgi = 0,
        
        shtHizmetKaydi = 1,
        
        /// <summary>
        /// Üretim Sarfý
        /// </summary>
        shtUretimSarf = 2,
        
        shtStokCikisi = 3,
    }
    
    /// <summary>
    /// Otonom Bakým Emri Kategorisi
    /// </summary>
    [Guid("240975C3-0674-47EC-AE53-CFB9E3C9B768")]
    public enum TBkmEmriKategorisi
    {
        
        /// <summary>
        /// Düzeltici/Önleyici Faaliyet Emri
        /// </summary>
        bekDuzelticiOnleyici = 0,
        
        bekAriza = 1,
        
        bekOnleyici = 2,
        
        bekIyilestirme = 3,
    }
    
    /// <summary>
    /// Otonom Bakým Emri Plaka Durumu
    /// </summary>
    [Guid("B0E89814-A6EE-4A34-92C3-62BFB9543706")]
    public enum TBkmEmriMakTip
    {
        
        mtMakine = 0,
        
        mtKaynak = 1,
    }
    
    /// <summary>
    /// Otonom Bakým Emri Ref. Tipleri
    /// </summary>
    [Guid("3B9911E6-C27C-482B-A7B0-58B64A15B69B")]
    public enum TBkmEmriRefTip
    {
        
        /// <summary>
        /// bertNone is zero, so a default-initialized value means no reference.
        /// </summary>
        bertNone = 0,
        
        bertSablon = 1,
        
        bertPlan = 2,
        
        bertBakimKayit = 3,
        
        bertUretimAkis = 4,
        
        bertSozlesme = 5,
        
        bertBakimEmir = 6,
        
        bertBakimTalep = 7,
        
        bertOtonomBakim = 8,
    }
    
    /// <summary>
    /// TPM Teþkilat Bakým Planý Önceliði
    /// </summary>
    [Guid("E61F9088-5787-41F0-9B8C-98A545D5982D")]
    public enum TBkmTlpOncelik
    {
        
        /// <summary>
        /// Normal
        /// </summary>
        btoNormal = 0,
        
        /// <summary>
        /// Acil
        /// </summary>
        btoAcil = 1,
        
        /// <summary>
        /// Kritik Acil
        /// </summary>
        btoKritikAcil = 2,
    }
    
    /// <summary>
    /// Cari Durum
    /// </summary>
    [Guid("5D007067-A3C5-4337-9635-6DBD72DE3BE9")]
    public enum TBorcAlacak
    {
        
        /// <summary>
        /// Zero is the default value, so an unassigned field selects debit (cdBorc) rather than all
        /// (cdHepsi, 2).
        /// </summary>
        cdBorc = 0,
        
        cdAlacak = 1,
        
        cdHepsi = 2,
    }
    
    /// <summary>
    /// Cari Risk Tipi
    /// </summary>
    [Guid("F7DB003B-2579-4EC0-B552-153894F90AFC")]
    public enum TCariRiskTipi
    {
        
        /// <summary>
        /// The members run from 0 to 12 with no gaps, so a loop from crtBorcToplam to crtToplam
        /// visits every defined kind.
        /// </summary>
        crtBorcToplam = 0,
        
        crtAlacakToplam = 1,
        
        crtBorcBakiye = 2,
        
        crtTeminat = 3,
        
        crtSenetAsil = 4,
        
        crtSenetCiro = 5,
        
        crtCekAsil = 6,
        
        crtCekCiro = 7,
        
        crtSiparis = 8,
        
        crtSevk = 9,
        
        crtYukleme = 10,
        
        crtIrsaliye = 11,
        
        crtToplam = 12,
    }
    
    /// <summary>
    /// Cari Tipler
    /// </summary>
    [Guid("5E27A7D1-BF58-4E15-8312-3C9B71E5691A")]
    public enum TCariTip
    {
        
        /// <summary>
        /// tcAll is zero, so a default-initialized value means all account types, not a specific
        /// one.
        /// </summary>
        tcAll = 0,
        
        tcAlici = 1,
        
        tcSatici = 2,
        
        tcKefil = 3,
        
        tcToptanci = 4,
        
        tcMutahsil = 5,
        
        tcDiger = 6,
        
        tcKomisyoncu = 7,
    }
    
    /// <summary>
    /// Çek Senet Tipler
    /// </summary>
    [Guid("39025C2A-79E8-4851-92A3-8A862696D0FE")]
    public enum TCekSenType
    {
        
        csMCEK = 0,
        
        csMSEN = 1,
        
        csBCEK = 2,
        
        csBSEN = 3,
        
        /// <summary>
        /// The members from here on are the further types that the plug-in's account summary
        /// picks for cheque and bill lines.
        /// </summary>
        csCEKAL = 4,
        
        csCEKOD = 5,
        
        csSENAL = 6,
        
        csSENOD = 7,
        
        csBONO = 8,
        
        csVCEK = 9,
        
        csVBONO = 10,
    }
    
    /// <summary>
    /// Çek Senet Evraklarýnýn Kaydedileceði iþlem tipi
    /// </summary>
    [Guid("928DD74C-CE46-4F00-AEA2-2B9EAD683097")]
    public enum TCekSenetEvrakKaydetmeTipi
    {
        
        /// <summary>
        /// Çek - Senet Alma
        /// </summary>
        ektCekSenAlma = 0,
        
        /// <summary>
        /// Çek - Senet Verme
        /// </summary>
        ektCekSenVerme = 1,
        
        /// <summary>
        /// Çek - Senet Tahsil
        /// </summary>
        ektCekSenTahsil = 2,
        
        /// <summary>
        /// Çek - Senet Teminat
        /// </summary>
        ektCekSenTeminat = 3,
        
        /// <summary>
        /// Parçalý Tahsilat
        /// </summary>
        ektParcaliTahsilat = 4,
        
        /// <summary>
        /// Senet Tanzim
        /// </summary>
        ektSenetTanzim = 5,
    }
    
    /// <summary>
    /// Cýkýþ yerleri
    /// </summary>
    [Guid("2902A306-B257-4AE1-A876-81B0454085C7")]
    public enum TCikisYeri
    {
        
        cyMasrafMer = 0,
        
        cyStokKod = 1,
        
        cyAnaMalGrp = 2,
        
        cyMalGrp = 3,
        
        cySerbest = 4,
    }
    
    /// <summary>
    /// Daðýtým faturasý tipi
    /// </summary>
    [Guid("4845E2DB-46B0-426E-B2A7-42F384B81E9E")]
    public enum TDagFisTip
    {
        
        dftOransal = 0,
        
        dftMiktarsal = 1,
    }
    
    /// <summary>
    /// Çek, Senet Durumu ÈÌin
    /// </summary>
    [Guid("63A8BA16-624C-4F1E-B898-012147137614")]
    public enum TDekCSTip
    {
        
        csCek = 0,
        
        csSenet = 1,
    }
    
    /// <summary>
    /// Dekont Satýrý Bilgi Ýþlemleri
    /// </summary>
    [Guid("6474BA82-0AEA-46B9-87EA-82DA5CA31921")]
    public enum TDekOpr
    {
        
        doEkle = 0,
        
        doDuzelt = 1,
        
        doSil = 2,
    }
    
    /// <summary>
    /// Dekont Acma Cari, Stok Banka, Muhasebe
    /// </summary>
    [Guid("B928FD35-F7FC-4540-B566-6E68C59D5000")]
    public enum TDekontTip
    {
        
        dekCari = 0,
        
        dekStok = 1,
        
        dekMuhasebe = 2,
        
        dekBanka = 3,
    }
    
    /// <summary>
    /// Dengelemeden Dönüþdürülecek Sütun
    /// </summary>
    [Guid("BED63837-4787-402B-A852-56DF65FB7235")]
    public enum TDengelemeGuncellenecekSaha
    {
        
        dgsHepsi = 0,
        
        dgsTarih = 1,
        
        dgsMiktar = 2,
    }
    
    /// <summary>
    /// Depo Belge Tipi
    /// </summary>
    [Guid("BEEB0A89-B7B3-47D2-B5CE-A27730BB952F")]
    public enum TDepoBelgeTipi
    {
        
        dbtSatisFatura = 0,
        
        dbtAlisFaturasi = 1,
        
        dbtSatisIrsaliyesi = 2,
        
        dbtAlisIrsaliyesi = 3,
        
        dbtAmbarGirisFisi = 4,
        
        dbtAmbarCikisFisi = 5,
        
        dbtDepolarArasiTransfer = 6,
        
        dbtUretim = 7,
    }
    
    /// <summary>
    /// Depo Hareket Tipleri.
    /// </summary>
    [Guid("A56E7DDF-6226-47FA-8A8E-79615D0B924B")]
    public enum TDepoHareketTipi
    {
        
        dhtNormal = 0,
        
        dhtDuzeltme = 1,
    }
    
    /// <summary>
    /// Depo Ýþlem Tipi TDepoÝþlemTipi
    /// </summary>
    [Guid("820C3F79-0566-4A1B-8016-D27EA558ADC3")]
    public enum TDepoIslemTipi
    {
        
        ditYerlestirme = 0,
        
        ditToplama = 1,
    }
    
    /// <summary>
    /// Depo Önceligi Nerden kullanýlacak
    /// </summary>
    [Guid("28EA429F-07B1-4771-A6CE-7B3F8D1AAF3E")]
    public enum TDepoOnceligi
    {
        
        doHicBiri = 0,
        
        doStokDepo = 1,
        
        doIsEmriDepo = 2,
        
        doUretDepo = 3,
    }
    
    /// <summary>
    /// Döviz Çevrim Kurlarý
    /// </summary>
    [Guid("6EFD1AFC-D6FE-4D92-ABA2-08AE7CA49CCD")]
    public enum TDovCevrimTipi
    {
        
        /// <summary>
        /// This list has the same order as TDovizKuru (buy, sell, effective buy, effective sell),
        /// but the types are distinct and need an explicit cast.
        /// </summary>
        DovizAlis = 0,
        
        DovizSatis = 1,
        
        EfektifAlis = 2,
        
        EfektifSatis = 3,
    }
    
    /// <summary>
    /// Döviz Kuru
    /// </summary>
    [Guid("A8731C61-FE56-4890-89F4-07DEE812A079")]
    public enum TDovizKuru
    {
        
        dkAlis = 0,
        
        dkSatis = 1,
        
        /// <summary>
        /// Efektif Alýþ
        /// </summary>
        dkEffAlis = 2,
        
        dkEffSatis = 3,
    }
    
    /// <summary>
    /// E-Belge Box tipleri
    /// </summary>
    [Guid("BFEDB8CB-49D8-463C-AC1E-1EA3E5B285B8")]
    public enum TEBelgeBoxType
    {
        
        ebInbox = 0,
        
        ebOutbox = 1,
        
        ebAll = 2,
    }
    
    /// <summary>
    /// E-Belge Kaynak Tip Tip
    /// </summary>
    [Guid("02D46B9A-EB3E-4E65-A194-18ED4D7BAD17")]
    public enum TEBelgeKaynakTipi
    {
        
        /// <summary>
        /// Several numbers disagree with TEIrsBelgeTip. eitAmbarC is 2 where eiAmbarC is 3, and
        /// eitLokalDepo is 3 where eiDATLokalDepo is 2, so the two must not be cast into each
        /// other.
        /// </summary>
        eitIrs = 0,
        
        eitDAT = 1,
        
        eitAmbarC = 2,
        
        eitLokalDepo = 3,
        
        eitIhracKayitli = 4,
        
        eitIhracat = 5,
    }
    
    /// <summary>
    /// E-Belge Fatura Tip
    /// </summary>
    [Guid("2C2CBCE3-E5EA-461C-80B6-2B552CA17375")]
    public enum TEBelgeTip
    {
        
        ebtArsiv = 0,
        
        ebtEFatura = 1,
        
        ebtEIrs = 2,
        
        ebtEMust = 3,
    }
    
    /// <summary>
    /// E-Belge Yanýt Tipi
    /// </summary>
    [Guid("99A0AAFE-AB5C-4F43-B355-BA2F3EB10AE3")]
    public enum TEBelgeYanitTipi
    {
        
        ytKabul = 0,
        
        ytRet = 1,
    }
    
    /// <summary>
    /// E-Fatura Belge Tipleri
    /// </summary>
    [Guid("DDE343EC-9EF3-49E5-A612-B54C17F30B92")]
    public enum TEFatBelgeTip
    {
        
        efYurtici = 0,
        
        efIhracKayitli = 1,
        
        efIhracat = 2,
    }
    
    /// <summary>
    /// E-Ýrsaliye Belge Tipler
    /// </summary>
    [Guid("69604292-8D47-4E6A-BB93-A7C4963DDA68")]
    public enum TEIrsBelgeTip
    {
        
        eiIrsaliye = 0,
        
        eiDAT = 1,
        
        eiDATLokalDepo = 2,
        
        eiAmbarC = 3,
        
        eiIhracKayitli = 4,
        
        eiIhracat = 5,
    }
    
    /// <summary>
    /// E-Mustahsil Belge Tipleri
    /// </summary>
    [Guid("DC2B1484-BE18-4266-B4BA-6CD09322ADF1")]
    public enum TEMustBelgeTip
    {
        
        emHepsi = 0,
        
        emKapali = 1,
        
        emAcik = 2,
        
        emMuhtelif = 3,
    }
    
    /// <summary>
    /// E-Modül Modülü
    /// </summary>
    [Guid("D869ADD7-0516-4DB8-990A-61CD5B124F77")]
    public enum TEkModul
    {
        
        emEDorlevel = 0,
        
        emKasa = 1,
        
        emKasaEsPos = 2,
        
        emIBMPosLimited = 3,
        
        emNCRPosLimited = 4,
        
        emNetleServis = 5,
    }
    
    /// <summary>
    /// Fabrika Predefined Item Tip
    /// </summary>
    [Guid("00F4EBCE-2316-43D6-89F9-8A48417D4EB1")]
    public enum TFabrikaItemTip
    {
        
        fabitMakine = 0,
        
        fabitIstasyon = 1,
        
        fabitFabrika = 2,
        
        fabitHepsi = 3,
    }
    
    /// <summary>
    /// Fabrika Makine Durumu
    /// </summary>
    [Guid("25F07E2E-5DCE-47ED-B732-A342C94FAD22")]
    public enum TFabrikaMakineDurumu
    {
        
        fmdBos = 0,
        
        fmdArizali = 1,
        
        fmdCalisiyor = 2,
    }
    
    /// <summary>
    /// Fatura Ýçin Ýskonto Toplam
    /// </summary>
    [Guid("F98B9FF3-0C4A-4AD8-A185-9472473D2700")]
    public enum TFatIskToplamSekli
    {
        
        fitsKademeli = 0,
        
        fitsNormal = 1,
    }
    
    /// <summary>
    /// Fatura Kalem Ýskonto Tipi
    /// </summary>
    [Guid("A68B71F2-7528-4864-83C9-0EF573F577FE")]
    public enum TFatKalemIskTipi
    {
        
        /// <summary>
        /// Zero is the default value, so an unassigned discount type means a rate (fkitOran), not
        /// an amount.
        /// </summary>
        fkitOran = 0,
        
        fkitTutar = 1,
    }
    
    /// <summary>
    /// Fatura Kalem Koþul Yüzde Ýlave Edilecek Deðer
    /// </summary>
    [Guid("0A3F2799-7D30-41B2-B225-43EE7E63FA11")]
    public enum TFatKosIlaveSekli
    {
        
        fkisSifirDahil = 0,
        
        fkisSifirHaric = 1,
        
        fkisEksiSifirla = 2,
        
        fkisNormalTopla = 3,
    }
    
    /// <summary>
    /// Fatura Üst Bilgi Kur
    /// </summary>
    [Guid("C2184196-6F00-4A84-A423-8CAB8C5CC2F4")]
    public enum TFatUstDegissin
    {
        
        fudDovizFiyati = 0,
        
        fudKur = 1,
        
        fudFiyat = 2,
    }
    
    /// <summary>
    /// Etopla Kirilimlarý
    /// </summary>
    [Guid("EECFCDF7-7BF9-45F9-BD79-E13FB46AFAD3")]
    public enum TFaturaKirilim
    {
        
        fkIrsNo = 0,
        
        fkCarikod = 1,
        
        fkTesCariKod = 2,
        
        fkKosulKod = 3,
    }
    
    /// <summary>
    /// Fatura Tipi ( Eski, Önerilmemektedir, Yeni Kod Ýçin TFaturaTipi'ni tercih ediniz.)
    /// </summary>
    [Guid("2AD34B59-1D15-4CF6-B71C-98519E58B6F5")]
    public enum TFaturaTip
    {
        
        /// <summary>
        /// The members run from 0 to 18 with no gaps. This numbering is separate from TFaturaTipi,
        /// where 0 is ft_Bos.
        /// </summary>
        ftSFat = 0,
        
        ftAFat = 1,
        
        ftSIrs = 2,
        
        ftAIrs = 3,
        
        ftDepo = 4,
        
        ftLokalDepo = 5,
        
        ftASip = 6,
        
        ftSSip = 7,
        
        ftAmbarG = 8,
        
        ftAmbarC = 9,
        
        ftSSIrs = 10,
        
        ftSAIrs = 11,
        
        ftAlTalep = 12,
        
        ftAlTeklif = 13,
        
        ftSatTalep = 14,
        
        ftSatTeklif = 15,
        
        ftSPSIrs = 16,
        
        ftSPAIrs = 17,
        
        ftSProforma = 18,
    }
    
    /// <summary>
    /// Fatura Tipi
    /// </summary>
    [Guid("FC118E99-5D3B-4CAD-BC38-48D73209996D")]
    public enum TFaturaTipi
    {
        
        ft_Bos = 0,
        
        ft_Kapali = 1,
        
        ft_Acik = 2,
        
        ft_Muhtelif = 3,
        
        ft_Iade = 4,
        
        ft_ZIade = 5,
        
        ft_Ihracat = 6,
        
        ft_YurtIci = 7,
        
        ft_YurtDisi = 8,
    }
    
    /// <summary>
    /// Mahsup Finansal Evraklarý Ana Detay
    /// </summary>
    [Guid("1580CE08-DA57-41A6-980B-D4D8A7F76CE2")]
    public enum TFisAnaDetayType
    {
        
        fdtBorc = 0,
        
        fdtAlacak = 1,
    }
    
    /// <summary>
    /// Finansal Evrak Tipi
    /// </summary>
    [Guid("2A655CE0-45DA-4039-8270-3435D12A68F8")]
    public enum TFisType
    {
        
        /// <summary>
        /// Mahsup Fiþi
        /// </summary>
        ftMahsup = 0,
        
        /// <summary>
        /// Tahsilat Fiþi
        /// </summary>
        ftTahsil = 1,
        
        /// <summary>
        /// Tediye Fiþi
        /// </summary>
        ftTediye = 2,
        
        /// <summary>
        /// Baðlý Bulunduðu Mali Yýla Göre Açýlýþ Fiþi
        /// </summary>
        ftAcilisFisi = 3,
        
        /// <summary>
        /// Baðlý Bulunduðu Mali Yýla Göre Kapanýþ Fiþi
        /// </summary>
        ftKapanisFisi = 4,
    }
    
    /// <summary>
    /// Fiyat Listesi tipi
    /// </summary>
    [Guid("5240E05C-A4EC-4FD2-9DF4-8BAF66056952")]
    public enum TFiyatListesi
    {
        
        /// <summary>
        /// flYok is 2, not 0, so an unassigned value selects the purchase list (flAlis), not "no
        /// list".
        /// </summary>
        flAlis = 0,
        
        flSatis = 1,
        
        flYok = 2,
    }
    
    /// <summary>
    /// Fiþ giriþ veya çýkýþlarýný belirtmek için ( Kasa Rapor için kullanýlan.)
    /// </summary>
    [Guid("AB697CFF-802D-4BC4-B6E5-DCCD73B9DAC1")]
    public enum TGirisCikis
    {
        
        gcGiris = 0,
        
        gcCikis = 1,
    }
    
    /// <summary>
    /// Grup Deðer Süresi Konfigurasyon Tipleri
    /// </summary>
    [Guid("6449E174-435B-47CF-B9C4-AC2FC559A7CF")]
    public enum TGrupDetaySureTipi
    {
        
        /// <summary>
        /// The numbering is offset by one from TGruplamaSecenekTipi. gdGun is 0, but 0 there is
        /// gsHicbiri and daily is gsGunluk = 1, so a direct cast shifts the meaning.
        /// </summary>
        gdGun = 0,
        
        gdHafta = 1,
        
        gdAy = 2,
    }
    
    /// <summary>
    /// Gruplama Seçenek tipi
    /// </summary>
    [Guid("8BFCEB83-19F5-478C-89A2-592BABA8289B")]
    public enum TGruplamaSecenekTipi
    {
        
        gsHicbiri = 0,
        
        gsGunluk = 1,
        
        gsHaftalik = 2,
        
        gsAylik = 3,
        
        gsDetayli = 4,
    }
    
    /// <summary>
    /// Hal Faturasý Alýþ Tipi
    /// </summary>
    [Guid("8EAC5246-07C1-4919-B49F-ED8F7571C56F")]
    public enum THalFatTipi
    {
        
        hftHalBos = 0,
        
        /// <summary>
        /// Komisyoncudan Olan Hal Faturalarý
        /// </summary>
        hftHalKomisyon = 1,
        
        /// <summary>
        /// Üreticiden Satýcýdan Olan Hal Faturalarý
        /// </summary>
        hftSatici = 2,
        
        /// <summary>
        /// Üretici Satýcý ise Faturalar Irsaliyelerden Olanlar
        /// </summary>
        hftIrsaliye = 3,
    }
    
    /// <summary>
    /// Harket Tip Aralý
    /// </summary>
    [Guid("22E06061-E872-41F5-BA95-8926739E73C3")]
    public enum THareketTipAraligi
    {
        
        Devir = 0,
        
        Fatura = 1,
        
        IadeFatura = 2,
        
        Kasa = 3,
        
        MusteriSenetleri = 4,
        
        BorcSeneti = 5,
        
        MusteriCeki = 6,
        
        BorcCeki = 7,
        
        ProtestoluSenet = 8,
        
        /// <summary>
        /// Karþýlýksýz Çek
        /// </summary>
        KarsiliksizCek = 9,
        
        Dekont = 10,
        
        Muhtelif = 11,
    }
    
    /// <summary>
    /// Hatalý Kayýt Yöntemi
    /// </summary>
    [Guid("203D86AC-0160-47A4-B212-3D20E1FA203A")]
    public enum THataliKayitPolitikasi
    {
        
        hkAtla = 0,
        
        hkIslemiDurdur = 1,
    }
    
    /// <summary>
    /// Hesap Tipleri
    /// </summary>
    [Guid("1A809E1D-A61B-4EA9-9989-96ABE8C2DA43")]
    public enum THesTipi
    {
        
        hsAlHes = 0,
        
        hsSatHes = 1,
        
        hsSatDiger1 = 2,
        
        hsSatDiger2 = 3,
        
        hsSatDiger3 = 4,
    }
    
    /// <summary>
    /// Ýþ Akýþ DBOp Tipi
    /// </summary>
    [Guid("8B7FEFAB-BEF8-4D50-ABA2-6A2363A4D35A")]
    public enum TIsAkisDBOpType
    {
        
        /// <summary>
        /// wfopNone is 2, so a default-initialized value means insert, not no operation.
        /// </summary>
        wfopInsert = 0,
        
        wfopUpdate = 1,
        
        wfopNone = 2,
    }
    
    /// <summary>
    /// Ýþ Akýþ Tarihçe Durumu
    /// </summary>
    [Guid("4344B743-27CE-4FA3-A3D1-442E92CEEB62")]
    public enum TIsAkisDurum
    {
        
        /// <summary>
        /// The default value is wfdBeklemede, not wfdNone (5).
        /// </summary>
        wfdBeklemede = 0,
        
        wfdOnaylanmis = 1,
        
        wfdRed = 2,
        
        wfdGecikmis = 3,
        
        wfdSilindi = 4,
        
        wfdNone = 5,
    }
    
    /// <summary>
    /// Ýþ Akýþ Yönetimi Ýþlem Tipi
    /// </summary>
    [Guid("011BF687-CB0B-4528-B273-1BBEBFE93CB2")]
    public enum TIsAkisIslemType
    {
        
        /// <summary>
        /// The default value is wfproInsert, while wfproNone is 3.
        /// </summary>
        wfproInsert = 0,
        
        wfproOnay = 1,
        
        wfproRed = 2,
        
        wfproNone = 3,
    }
    
    /// <summary>
    /// Is Emri Gruplama Segenegi
    /// </summary>
    [Guid("7B6F285D-7D1E-4CBB-80E8-5130372C1973")]
    public enum TIsEmriGruplamaSecenegi
    {
        
        iegrHicbiri = 0,
        
        iegrTekIsEmri = 1,
        
        iegrStokKodu = 2,
        
        iegrStokKoduYapKod = 3,
        
        iegrSipno = 4,
        
        iegrSipNoSipkont = 5,
    }
    
    /// <summary>
    /// Ýþ Emri Tipi
    /// </summary>
    [Guid("5E7A7AF4-ACF2-4D50-AD63-63327B04E7AB")]
    public enum TIupIsEmriKaynagiTipi
    {
        
        iktIsEmrinden = 0,
        
        /// <summary>
        /// No member has the value 1. A cast of 1 still compiles and produces an unnamed value,
        /// which a switch over the named members will not match.
        /// </summary>
        iktMRPden = 2,
    }
    
    /// <summary>
    /// Kýsmi Kabullerde Belge Tipi
    /// </summary>
    [Guid("2A071BE9-FA04-4C62-B399-25B1E5A85B44")]
    public enum TKKBelgeTipi
    {
        
        /// <summary>
        /// btipHicbiri is zero, so an unset document type reads as none.
        /// </summary>
        btipHicbiri = 0,
        
        btipAlisIrsaliyesi = 1,
        
        btipMustahsil = 2,
        
        btipDat = 3,
        
        btipAmbarGirisFisi = 4,
        
        btipIsEmri = 5,
        
        btipUsk = 6,
    }
    
    /// <summary>
    /// Kabul Red Durumlarý ( Kabul - Red - Þartlý Kabul )
    /// </summary>
    [Guid("7DE2802C-4D0E-456C-ACD8-2B99FBEFD079")]
    public enum TKabulRedDurumu
    {
        
        drHicbiri = 0,
        
        drKabul = 1,
        
        drRed = 2,
        
        drSartliKabul = 3,
    }
    
    /// <summary>
    /// Götürü Iscilik Bölme Politikalarý
    /// </summary>
    [Guid("B866CE79-8CA2-4D8E-8E1B-BD98C5856382")]
    public enum TKapBolmePol
    {
        
        kbpFarkliPeriyodMakine = 0,
        
        kbpFarkliPeriyod = 1,
        
        kbpFarkliMakine = 2,
        
        kbpBolme = 3,
    }
}
