/*
 * Declares the numbered enumerations used by the REST client's models. Every member has an
 * explicit value, starting at 0 and running without gaps, so a member keeps its number wherever it
 * is declared.
 */
namespace NetOpenX.Rest.Client.Model.Enums
{
    // The REST models' enums: each is 002's NetOpenX50 enum of the same name without the J, with
    // the same members and values, so a number means the same on the REST and the COM side.

    public enum JTBelgeTipi
    {
        /// <summary>
        /// default(JTBelgeTipi) is btHicBiri (0), so a field that is never assigned holds this
        /// member.
        /// </summary>
        btHicBiri = 0,
        btIsEmri = 1,
        btSiparis = 2,
    }

    public enum JTCariRiskTipi
    {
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
        /// <summary>
        /// crtToplam comes last at 12, after the twelve kinds numbered 0 to 11.
        /// </summary>
        crtToplam = 12,
    }

    public enum JTCekSenType
    {
        csMCEK = 0,
        csMSEN = 1,
        csBCEK = 2,
        csBSEN = 3,
        csCEKAL = 4,
        csCEKOD = 5,
        csSENAL = 6,
        csSENOD = 7,
        csBONO = 8,
        csVCEK = 9,
        csVBONO = 10,
    }

    public enum JTCekSenetEvrakKaydetmeTipi
    {
        ektCekSenAlma = 0,
        ektCekSenVerme = 1,
        ektCekSenTahsil = 2,
        ektCekSenTeminat = 3,
        ektParcaliTahsilat = 4,
        ektSenetTanzim = 5,
    }

    public enum JTDekontTip
    {
        dekCari = 0,
        dekStok = 1,
        dekMuhasebe = 2,
        dekBanka = 3,
    }

    public enum JTDepoBelgeTipi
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

    public enum JTDepoHareketTipi
    {
        dhtNormal = 0,
        dhtDuzeltme = 1,
    }

    public enum JTDepoIslemTipi
    {
        ditYerlestirme = 0,
        ditToplama = 1,
    }

    public enum JTDepoOnceligi
    {
        /// <summary>
        /// As with btHicBiri, the none-like member is 0 and therefore the default value.
        /// </summary>
        doHicBiri = 0,
        doStokDepo = 1,
        doIsEmriDepo = 2,
        doUretDepo = 3,
    }

    public enum JTDorlevelAltSurum
    {
        /// <summary>
        /// naltNone is 0, so an unassigned JTDorlevelAltSurum reads as naltNone.
        /// </summary>
        naltNone = 0,
        naltDorlevelII = 1,
        naltDorlevelIII = 2,
        naltMuhPak = 3,
        naltGenMuh = 4,
    }

    public enum JTDorlevelAnaSurum
    {
        nasFusion = 0,
        nasFusionSt = 1,
        nasEntegre = 2,
        nasNetLite = 3,
    }

    public enum JTDovizKuru
    {
        dkAlis = 0,
        dkSatis = 1,
        dkEffAlis = 2,
        dkEffSatis = 3,
    }

    public enum JTEBelgeTip
    {
        ebtArsiv = 0,
        ebtEFatura = 1,
        ebtEIrs = 2,
        ebtEMust = 3,
    }

    public enum JTFaturaKirilim
    {
        fkIrsNo = 0,
        fkCarikod = 1,
        fkTesCariKod = 2,
        fkKosulKod = 3,
    }

    /// <summary>
    /// A separate enum from JTFaturaTipi below, with 19 members numbered 0 to 18. The RestClient
    /// example pairs ftSIrs with the literal text "ftSIrs;" in a document id, so that text has to
    /// match this member's name.
    /// </summary>
    public enum JTFaturaTip
    {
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
    /// A different enum from JTFaturaTip despite the near name; its values run 0 to 8 and 0 is
    /// ft_Bos.
    /// </summary>
    public enum JTFaturaTipi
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

    public enum JTFisAnaDetayType
    {
        fdtBorc = 0,
        fdtAlacak = 1,
    }

    /// <summary>
    /// Shares the ft prefix with JTFaturaTip; C# scopes members to their enum, so
    /// JTFisType.ftMahsup and JTFaturaTip.ftSFat never clash.
    /// </summary>
    public enum JTFisType
    {
        ftMahsup = 0,
        ftTahsil = 1,
        ftTediye = 2,
        ftAcilisFisi = 3,
        ftKapanisFisi = 4,
    }

    public enum JTGirisCikis
    {
        gcGiris = 0,
        gcCikis = 1,
    }

    /// <summary>
    /// In the three workflow enums the None member is last (wfopNone 2, wfdNone 5, wfproNone 3), so
    /// their default value 0 is wfopInsert, wfdBeklemede and wfproInsert, not None.
    /// </summary>
    public enum JTIsAkisDBOpType
    {
        wfopInsert = 0,
        wfopUpdate = 1,
        wfopNone = 2,
    }

    public enum JTIsAkisDurum
    {
        wfdBeklemede = 0,
        wfdOnaylanmis = 1,
        wfdRed = 2,
        wfdGecikmis = 3,
        wfdSilindi = 4,
        wfdNone = 5,
    }

    public enum JTIsAkisIslemType
    {
        wfproInsert = 0,
        wfproOnay = 1,
        wfproRed = 2,
        wfproNone = 3,
    }

    public enum JTKasaBasimTipi
    {
        kbMCek = 0,
        kbMSen = 1,
        kbBCek = 2,
        kbBSen = 3,
        kbDiger = 4,
    }

    /// <summary>
    /// Olcu_Br1 is 0, so the digit in a member's name is one higher than its value: Olcu_Br3 is 2.
    /// </summary>
    public enum JTOlcuBr
    {
        Olcu_Br1 = 0,
        Olcu_Br2 = 1,
        Olcu_Br3 = 2,
    }
}
