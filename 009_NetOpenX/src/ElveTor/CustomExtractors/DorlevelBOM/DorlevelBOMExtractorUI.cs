/*
 * Exports a product tree shown in a WinForms TreeView into Dorlevel product configurator tables by
 * sending SQL through a REST query service. RefreshRest must run first: it stores the OAuth2
 * session, reads the business code and flexible-structure flag from STOKPARAM, and picks MSSQL or
 * Oracle null-handling syntax. ExtractToERP then calls DorlevelKonfigKaydet. That method asks for
 * confirmation, writes one CONFIGMAS header row under a newly numbered draft code, reads the
 * header's key back, and writes one CONFIGTRA row for each descendant node. Every lookup (stock,
 * recipe, alternative group, product group) goes through ExecuteQuery. ExecuteQuery returns null
 * for zero rows, and the helpers treat that null as not found.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Newtonsoft.Json.Linq;

using NetOpenX.Rest.Client;
using NetOpenX.Rest.Client.BLL;
using NetOpenX.Rest.Client.Model;
using NetOpenX.Rest.Client.Model.Custom;

using ElveTor.Models;
using ElveTor.Utils;
using System.ComponentModel;

namespace ElveTor.CustomExtractors.DorlevelBOM
{
    /// <summary>
    /// Dorlevel'e RestAPI ile reçete aktarmak için kullanılır.
    /// </summary>
    public class DorlevelBOMExtractorUI : BaseBOMExtractorUI
    {
        /// <summary>
        /// REST session used by ExecuteQuery; while it is null or has no access token, every query
        /// ends in an exception.
        /// </summary>
        private oAuth2 fRestoAuth2;

        /// <summary>
        /// Flexible-structure and SQL-dialect settings. The defaults match MSSQL, and RefreshRest
        /// overwrites them once STOKPARAM has been read. fDBNull and fDBNullVal form the
        /// null-coalescing call used in lookups, for example ISNULL(YAPKOD,'') on MSSQL or
        /// NVL(YAPKOD,chr(0)) on Oracle.
        /// </summary>
        private bool fEsnekYapVar = false;
        private string fIsletmeKodu = "1";
        private string fDBNull = "ISNULL";
        private string fDBNullVal = "''";
        private TDBType fDBType = TDBType.dtMSSQL;
        private string fDBSchema = "DBO.";

        public DorlevelBOMExtractorUI()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Plain accessors over the fields above; setting them directly bypasses the STOKPARAM read
        /// and dialect choice done in RefreshRest.
        /// </summary>
        public oAuth2 RestoAuth2 { get => fRestoAuth2; set => fRestoAuth2 = value; }
        public bool EsnekYapVar { get => fEsnekYapVar; set => fEsnekYapVar = value; }
        public string IsletmeKodu { get => fIsletmeKodu; set => fIsletmeKodu = value; }
        public string DBNull { get => fDBNull; set => fDBNull = value; }
        public string DBNullVal { get => fDBNullVal; set => fDBNullVal = value; }
        public TDBType DBType { get => fDBType; set => fDBType = value; }
        public string DBSchema { get => fDBSchema; set => fDBSchema = value; }

        protected override int GetExtractorId() => 0;

        protected override string GetExtractorName() => LBOMResourceHelper.GetString("NBEDescription");

        /// <summary>
        /// The settings and login UIs receive this instance; their option lists supply the DB type,
        /// branch code, user name and image option read throughout this class.
        /// </summary>
        protected override BaseBOMSettingUI GetExtractorSettingUI() => new DorlevelBOMSettingUI(this);

        protected override BaseBOMLoginUI GetExtractorLoginUI() => new DorlevelBOMLoginUI(this);

        /// <summary>
        /// Returns true whenever DorlevelKonfigKaydet does not throw, including when the user
        /// declines the confirmation; failures surface only as exceptions.
        /// </summary>
        public override bool ExtractToERP(TreeView pTreeView)
        {
            DorlevelKonfigKaydet(pTreeView);
            return true;
        }

        ///<summary>
        /// Seçili bağlantı bilgilerine serverdan tekrar veri alır.
        ///</summary>
        public void RefreshRest(oAuth2 pRestoAuth2)
        {
            // The old session is logged out before the new one replaces it.
            if (fRestoAuth2 is object)
                fRestoAuth2.LogOut();

            fRestoAuth2 = pRestoAuth2;
            {
                // Reads the first STOKPARAM row; if the query returns no row, the flag, business
                // code and dialect fields keep their earlier values.
                var lResult = ExecuteQuery("select C_YEDEK5 ESNEKYAPVARMI, ISLETME_KODU FROM STOKPARAM");
                if (lResult is object)
                {
                    // Only a value of exactly E turns flexible structure codes on; any other value
                    // leaves them off.
                    fEsnekYapVar = (string.Compare(lResult[0].GetValue("ESNEKYAPVARMI").ToString(), "E") == 0);
                    fIsletmeKodu = lResult[0].GetValue("ISLETME_KODU").ToString();

                    // Any NBOMDBType other than MSSQL selects the Oracle syntax: NVL with chr(0)
                    // and an empty schema prefix.
                    fDBType = LBOMUtils.GetOptionValue(ExtractorSettingUI.SettingOptionList, "NBOMDBType", "MSSQL") == "MSSQL" ? TDBType.dtMSSQL : TDBType.dtOracle;
                    fDBNull = fDBType == TDBType.dtMSSQL ? "ISNULL" : "NVL";
                    fDBNullVal = fDBType == TDBType.dtMSSQL ? "''" : "chr(0)";
                    fDBSchema = fDBType == TDBType.dtMSSQL ? "DBO." : "";
                }
            }
            // These display options are copied into shared static settings even when the STOKPARAM
            // read returned no row.
            LBOMMainUIUtils.GizliBilesenGoster = LBOMUtils.GetOptionValue(ExtractorSettingUI.SettingOptionList, "NBOMGetHiddenComponents", false);
            LBOMMainUIUtils.HammaddeYarimamDonus = LBOMUtils.GetOptionValue(ExtractorSettingUI.SettingOptionList, "NBOMExtractRawMaterialAsSemiProduct", false);
            // int.Parse throws if the stored tree-node text option is not a whole number, so
            // RefreshRest fails at its last step.
            LBOMMainUIUtils.AgactaGosterilecekBilgi = int.Parse(LBOMUtils.GetOptionValue(ExtractorSettingUI.SettingOptionList, "NBESettingParameterTreeNodeText", "0"));
        }

        ///<summary>
        /// Verilen SQL cümlesini çalıştırır.
        ///</summary>
        ///<param name="pSql">
        /// Çalıştırılacak SQL cümlesi.
        ///</param>
        ///<returns>
        /// Sorgu sonucu döner.
        ///</returns>
        public List<JObject> ExecuteQuery(string pSql, bool pUseTransaction = false)
        {
            LBOMLogHelper.WriteLog("Veritabanı cümlesi çalışıyor:", pSql, false);
            try
            {
                TResult<List<JObject>> lRes = null;
                // Without a session or access token no request is sent, lRes stays null and the
                // call ends in the failure exception below.
                if (fRestoAuth2 is object && fRestoAuth2.AccessToken is object)
                {
                    QueryManager lQueryManager = fRestoAuth2.CreateManager<QueryManager>();
                    var lQueryParam = new QueryParam() { TSql = pSql };
                    // Only an NBOMDBType of exactly MSSQL routes to PostInternal; any other value,
                    // including an unset option, goes to NetRS.
                    if (LBOMUtils.GetOptionValue(ExtractorSettingUI.SettingOptionList, "NBOMDBType", "") == "MSSQL")
                    {
                        lRes = lQueryManager.PostInternal(lQueryParam, pUseTransaction);
                    }
                    else
                    {
                        lRes = lQueryManager.NetRS(lQueryParam, pUseTransaction);
                    }
                }
                if (lRes is object)
                {
                    if (lRes.IsSuccessful)
                    {
                        // A successful query with zero rows returns null rather than an empty
                        // list. Every caller here that reads the result tests 'is object' to mean
                        // at least one row was found, and reads only index 0.
                        if (lRes.Data.Count > 0)
                            return lRes.Data;
                        return default;
                    }
                    else
                        throw (new Exception("Veritabanı işleminde hata:" + LBOMLogHelper.NewLineForLog() + lRes.ErrorCode + ": " + lRes.ErrorDesc));
                }
                else
                    throw (new Exception("Veritabanı işleminde hata: İşlem başarısız."));
            }
            catch (Exception ex)
            {
                // Every failure, including the two thrown above, is logged and rethrown as a new
                // Exception holding only the message, so callers lose the original exception type
                // and stack.
                LBOMLogHelper.WriteLog("Veritabanı cümlesi çalışması sırasında hata:", ex.Message, false);
                throw (new Exception(ex.Message));
            }
            finally
            {
                // Runs after failures too, so the completion entry is logged either way.
                LBOMLogHelper.WriteLog("Veritabanı cümlesi çalıştı", false);
            }
        }

        private void SaveConfigMasImage(string pTaslakKodu)
        {
            LBOMLogHelper.WriteLog("Mamul resmi aktarılmaya başlıyor", false);
            try
            {
                // SolidWorksApplication comes from the base class; an empty SQL string means there
                // is nothing to insert, so no query is sent.
                string lInsertSql = LBOMUtils.GetConfigMasImageInsertSql(SolidWorksApplication, pTaslakKodu);
                if (lInsertSql != "")
                    ExecuteQuery(lInsertSql, true);
            }
            catch (Exception lHata)
            {
                // Image errors are logged and swallowed, so a failed image insert never stops the
                // tree export.
                LBOMLogHelper.WriteLog("Mamul resminin aktarımı işleminde hata:", lHata.Message, false);
            }
            finally
            {
                LBOMLogHelper.WriteLog("Mamul resmi aktarıldı", false);
            }
        }

        public void DorlevelKonfigKaydet(TreeView pDorlevelRecete)
        {
            try
            { 
                LBOMLogHelper.WriteLog("Ürün ağacının Dorlevel Ürün Konfigüratorüne aktarımı başlıyor", false);
                string insertCumle = "";
                string URUNGRUBU = "";
                int URUNGRUBU_ID = 0;                

                // NodeList holds the whole tree flattened in pre-order. Index 0 is the first
                // top-level node, the same node taken as pUstNode, which is why the child loop
                // below starts at 1. pUstNode.Tag must be an LBOMSemiComponent, since it is cast
                // and dereferenced repeatedly.
                var NodeList = new List<TreeNode>();
                GetNodeRecursive(pDorlevelRecete.Nodes, ref NodeList);
                TreeNode pUstNode = pDorlevelRecete.Nodes[0];

                try
                {
                    // Declining the dialog writes nothing and returns normally.
                    var msgBox = MessageBox.Show(pUstNode.Text + " reçetesini aktarmak istiyor musunuz?", "Onaylama", MessageBoxButtons.YesNo);
                    if (msgBox == DialogResult.Yes)
                    {
                        // The new draft code links the header insert to the key lookup that
                        // follows; GenerateNewTaslakNo shows how it is incremented.
                        string lNewTaslakNo = GenerateNewTaslakNo();
                        // Values are positional and must stay in step with the 21 column names:
                        // business code, branch, draft code, status 'C', base product 'KONFIG',
                        // new stock code and name, then the structure code appended below.
                        insertCumle = " INSERT INTO CONFIGMAS " +
                        "(ISLETME_KODU, " +
                        "SUBE_KODU, " +
                        "TASLAK_KODU, " +
                        "DURUMU, " +
                        "BAZ_MAMUL_KODU, " +
                        "YENI_STOK_KODU, " +
                        "YENI_STOK_ADI, " +
                        "YENI_STOKYAPKOD, " +
                        "ACIKLAMA, " +
                        "HAVE_INS_DEL_NODES, " +
                        "I_YEDEK1, " +
                        "KAYITYAPANKUL, " +
                        "KAYITTARIHI, " +
                        "UST_FORMUL_TOPLAMI," +
                        "UST_OLCU_BR," +
                        "UST_OTOREC," +
                        "IS_INSERT_MODE," +
                        "URUN_GRUBU_ID," +
                        "URUN_GRUBU," +
                        "FOUND_RECETE," +
                        "YENI_INSERT_NODE " +
                        ") " +
                        "VALUES ( " +
                             fIsletmeKodu + "," +
                             LBOMUtils.GetOptionValue(ExtractorLoginUI.SettingOptionList, "NBOMBrachCode", 0).ToString() + "," +
                             LBOMUtils.Trnk(lNewTaslakNo) + ",'C','KONFIG'," +
                             LBOMUtils.Trnk((pUstNode.Tag as LBOMSemiComponent).StokKodu) + "," +
                             LBOMUtils.Trnk((pUstNode.Tag as LBOMSemiComponent).StokAdi) + ",";
                        // The root's structure code is written only when it is non-empty, flexible
                        // structures are on and the stock is marked configurable; otherwise
                        // YENI_STOKYAPKOD is NULL.
                        if ((pUstNode.Tag as LBOMSemiComponent).YapKod.Length > 0 && EsnekYapVarMi() && YapilandirilabilirStok((pUstNode.Tag as LBOMSemiComponent).StokKodu))
                            insertCumle += LBOMUtils.Trnk((pUstNode.Tag as LBOMSemiComponent).YapKod) + ",";
                        else
                            insertCumle += "NULL,";
                        // Fills ACIKLAMA with NULL, HAVE_INS_DEL_NODES with 'E', I_YEDEK1, the
                        // user from the login options, the current time, formula total and unit 1,
                        // UST_OTOREC 'H' and IS_INSERT_MODE 'E'.
                        insertCumle += "NULL,'E',999999," +
                             LBOMUtils.Trnk(LBOMUtils.GetOptionValue(ExtractorLoginUI.SettingOptionList, "NBOMDorlevelUserName", "")) + "," +
                             LBOMUtils.Trnk(LBOMUtils.DateToDBStr(DateTime.Now)) + "," +
                             LBOMUtils.FloatToDBStr(1) + "," +
                             LBOMUtils.FloatToDBStr(1) + ",'H'," +
                             "'E',";
                        // Product group id and code, or two NULLs when no link row exists or the
                        // lookup failed.
                        if (UrunGrubuBul((pUstNode.Tag as LBOMSemiComponent).StokKodu, ref URUNGRUBU_ID, ref URUNGRUBU))
                            insertCumle = insertCumle + URUNGRUBU_ID.ToString() + "," + LBOMUtils.Trnk(URUNGRUBU) + ",";
                        else
                            insertCumle += "NULL,NULL,";
                        // FOUND_RECETE is fixed at 'H' for the header row.
                        insertCumle += "'H',";
                        // YENI_INSERT_NODE is 'H' when the root stock, checked with its structure
                        // code when that applies, already exists, and 'E' when it does not.
                        if (checkStok((pUstNode.Tag as LBOMSemiComponent).StokKodu, (pUstNode.Tag as LBOMSemiComponent).YapKod))
                            insertCumle += "'H'";
                        else
                            insertCumle += "'E'";
                        insertCumle += ")";
                        ExecuteQuery(insertCumle, true);

                        // The header key is read back by draft code. If nothing is found, lMasID
                        // becomes 0 and the child rows are still written with CONFIGMAS_ID 0.
                        List<JObject> lMasUrunRecord = ExecuteQuery("SELECT MAX(INCKEYNO) INCKEYNO FROM TBLCONFIGMAS WHERE TASLAK_KODU = " + LBOMUtils.Trnk(lNewTaslakNo), true);
                        double lMasID;
                        if (lMasUrunRecord is object)
                        {
                            lMasID = double.Parse(lMasUrunRecord[0].GetValue("INCKEYNO").ToString());
                        }
                        else
                        {
                            lMasID = 0;
                        }

                        // The image option defaults to true when it has not been set.
                        bool lGelismisAktarmaResimVar = LBOMUtils.GetOptionValue(ExtractorSettingUI.SettingOptionList, "NBOMExtractImage", true);

                        if (lGelismisAktarmaResimVar)
                            SaveConfigMasImage(lNewTaslakNo);

                        // Each descendant becomes one CONFIGTRA row, in tree pre-order. Nodes
                        // whose StokKodu is null are skipped. The first failing insert stops the
                        // loop, and its exception reaches the caller after the header row and
                        // earlier child rows have already been sent.
                        for (int I = 1; I < NodeList.Count; I++)
                        {
                            if ((NodeList[I].Tag as LBOMSemiComponent).StokKodu is object)
                            {
                                InsertTaslak(NodeList[I], lMasID);
                            }
                        }

                        MessageBox.Show(lNewTaslakNo + " taslak kodu ile " + pUstNode.Text + " reçetesi kaydedildi.");
                    }
                }
                catch (Exception hata)
                {
                    // The inner wrapper adds a database-error prefix; the outer catch logs it and
                    // wraps it again, so the final message carries both prefixes.
                    throw (new Exception("Veritabanı işleminde hata! " + Environment.NewLine + hata.Message));
                }
                finally
                {
                }
            }
            catch (Exception hata)
            {
                // Logged before rethrowing so the log keeps the full nested message even if the
                // caller only shows it.
                LBOMLogHelper.WriteLog("Ürün ağacının Dorlevel Ürün Konfigüratorüne aktarımı işleminde hata:", hata.Message, false);
                throw (new Exception("Reçete aktarma işleminde hata oluştu!" + Environment.NewLine + hata.Message));
            }
            finally
            {
                LBOMLogHelper.WriteLog("Ürün ağacının Dorlevel Ürün Konfigüratorüne aktarımı işlemi bitti", false);
            }
        }        

        private bool InsertTaslak(TreeNode CurrNode, double masID)
        {
            // Init DB variables
            string Tip = "H", kullaniciAdi = LBOMUtils.GetOptionValue(ExtractorLoginUI.SettingOptionList, "NBOMDorlevelUserName", "");
            // Working values for one CONFIGTRA row; several are filled by the ref parameters of
            // the lookup helpers below.
            string DBCumle = "", ST_ACIKLAMA = "";
            int ALTERNATIFGRUP_ID = 0, INCKEYNO = 0;
            string ALTERNATIFGRUP_KODU = null, URUNGRUBU = null;
            int URUNGRUBU_ID = 0;
            // Formul_top and otorec are shared by both checkStok calls. The parent call fills them
            // first, and the child call overwrites otorec whenever the child is found. Formul_top
            // is overwritten only when the child's MAMULMU is E.
            double Formul_top = 1;
            string otorec = "", foundRecete = "H";

            try
            {
                // CurrNode.Parent is dereferenced, so the node must not be top-level, and both
                // tags must be LBOMSemiComponent. checkConfigurable fills the alternative-group
                // pair. checkRecete reports whether the component has its own recipe and copies
                // the matching parent-child recipe line into DBCumle and INCKEYNO.
                LBOMLogHelper.WriteLog("Ürün ağacının kalemlerinin Dorlevel Ürün Konfigüratorüne aktarımı işlemi başladı", false);
                // Configurable control
                bool configurable = checkConfigurable((CurrNode.Tag as LBOMSemiComponent).StokKodu, ref ALTERNATIFGRUP_ID, ref ALTERNATIFGRUP_KODU);

                // Recete control
                bool receteVar = checkRecete((CurrNode.Tag as LBOMSemiComponent).StokKodu, (CurrNode.Parent.Tag as LBOMSemiComponent).StokKodu, ref foundRecete, ref INCKEYNO, ref DBCumle, ref ST_ACIKLAMA, (CurrNode.Tag as LBOMSemiComponent).YapKod, (CurrNode.Parent.Tag as LBOMSemiComponent).YapKod);


                // The column list and value list are built in parallel and matched only by
                // position. The two ALTERNATIFGRUP columns appear only for configurable
                // components, matching the extra values added at CONFIGURABLE.
                string insertCumle = " INSERT INTO CONFIGTRA " +
                                     "(ISLETME_KODU, SUBE_KODU,CONFIGMAS_ID,MAMUL_KODU,MAMYAPKOD,HAM_KODU,HAMYAPKOD,OPNO,MIKTAR,TIP," +
                                     "CONFIGURABLE ";
                if (configurable)
                {
                    insertCumle += ", ALTERNATIFGRUP_ID, ALTERNATIFGRUP_KODU ";
                }
                insertCumle += ", YENI_HAM_KODU, YENI_HAM_ADI, YENI_HAMYAPKOD,  YENI_MIKTAR, YENI_INSERT_NODE, " +
                                     "RECETE_ID, UST_RECETE_ID, ACIKLAMA,  DEGISEBILIR, HAVE_INS_DEL_NODES, IS_NEW_NODE, ST_ACIKLAMA, " +
                                     "KAYITYAPANKUL, KAYITTARIHI,  UST_FORMUL_TOPLAMI, UST_OLCU_BR, UST_OTOREC, " +
                                     "URM_MIKTARSABITLE, URM_STOK_MALIYET, URM_OPKODU,  URM_F_YEDEK1, URM_F_YEDEK2, URM_C_YEDEK2, " +
                                     "URM_ONCELIK, URM_PLANLAMA_ORANI, URM_C_YEDEK1,  URM_ALTERNATIF_POLITIKASI_DAT, URM_ALTERNATIF_POLITIKASI_ACF, " +
                                     "URM_ALTERNATIF_POLITIKASI_USK,  URM_ALTERNATIF_POLITIKASI_MRP, URM_GECERLILIK_TARIHI, URM_SETNO, URM_GEC_SON_SETNO, " +
                                     "URM_GEC_SON_BILESEN, URM_GEC_SON_DURUM,IS_INSERT_MODE,STOKURM_INCKEYNO,FOUND_RECETE," +
                                     "URUN_GRUBU_ID,URUN_GRUBU " +
                                     ") " +
                                     "VALUES ( " + fIsletmeKodu + "," +
                                                    LBOMUtils.GetOptionValue(ExtractorLoginUI.SettingOptionList, "NBOMBrachCode", "").ToString() + "," +
                                                    LBOMUtils.FloatToDBStr(masID) + ",";

                // MAMUL_KODU and MAMYAPKOD get the parent's codes when the parent stock is found
                // and the component has a non-zero UstReceteID; otherwise they get 'KONFIG' and
                // NULL. ChildCount is the parent's full descendant count from GetNodeCount(true).
                if (!checkStok((CurrNode.Parent.Tag as LBOMSemiComponent).StokKodu, CurrNode.Parent.GetNodeCount(true),
                            ref Tip, ref Formul_top, ref otorec, (CurrNode.Parent.Tag as LBOMSemiComponent).YapKod) || (CurrNode.Tag as LBOMSemiComponent).UstReceteID == 0)
                    insertCumle += " 'KONFIG', NULL,";
                else
                    insertCumle += " " + LBOMUtils.Trnk((CurrNode.Parent.Tag as LBOMSemiComponent).StokKodu) + ", " + LBOMUtils.Trnk((CurrNode.Parent.Tag as LBOMSemiComponent).YapKod) + ",";


                // Tip is cleared so the parent's type cannot carry over. After the next call it
                // holds the child's HAM, OTO or YAR, or stays empty when the child stock is not
                // found.
                Tip = "";
                bool lYeniUrunAgaciMi;
                // HAM_KODU and HAMYAPKOD get the component's own codes when its stock exists,
                // otherwise 'KONFIG' and NULL. lYeniUrunAgaciMi records which case applied and
                // steers most of the later values.
                if (!checkStok((CurrNode.Tag as LBOMSemiComponent).StokKodu, CurrNode.GetNodeCount(true),
                           ref Tip, ref Formul_top, ref otorec, (CurrNode.Tag as LBOMSemiComponent).YapKod))
                {
                    insertCumle += " 'KONFIG', NULL,";
                    lYeniUrunAgaciMi = false;
                }
                else
                {
                    insertCumle += " " + LBOMUtils.Trnk((CurrNode.Tag as LBOMSemiComponent).StokKodu) + ", " + LBOMUtils.Trnk((CurrNode.Tag as LBOMSemiComponent).YapKod) + ",";
                    lYeniUrunAgaciMi = true;
                }

                // Writes the resolved type back into the tree node's component: OTO or YAR becomes
                // M, and HAM becomes H. With an empty Tip, the component's existing Tip is kept.
                if (Tip == "OTO" || Tip == "YAR")
                    (CurrNode.Tag as LBOMSemiComponent).Tip = "M";
                if (Tip == "HAM")
                    (CurrNode.Tag as LBOMSemiComponent).Tip = "H";

                // OPNO comes from the component's OpNo, with an empty string when the conversion
                // yields null; MIKTAR comes from its quantity.
                insertCumle += " " + LBOMUtils.Trnk(Convert.ToString((CurrNode.Tag as LBOMSemiComponent).OpNo) ?? "") + "," + LBOMUtils.FloatToDBStr((CurrNode.Tag as LBOMSemiComponent).Miktar) + ",";
                // TIP: for a found stock the database type is written as is; otherwise a component
                // of type M gets 'OTO' and one of type H gets 'HAM'.
                if (lYeniUrunAgaciMi)
                {
                    insertCumle += " '" + Tip + "',";
                }
                else
                {
                    if ((CurrNode.Tag as LBOMSemiComponent).Tip == "M")
                    {
                        insertCumle += " 'OTO',";
                    }
                    else if ((CurrNode.Tag as LBOMSemiComponent).Tip == "H")
                    {
                        insertCumle += " 'HAM',";
                    }
                }
                // CONFIGURABLE is 'E' followed by the group id and code when an alternative group
                // was found, otherwise 'H' alone.
                if (configurable)
                {
                    insertCumle += " 'E', " + ALTERNATIFGRUP_ID.ToString() + ", " + LBOMUtils.Trnk(ALTERNATIFGRUP_KODU) + ", ";
                }
                else
                {
                    insertCumle += " 'H', ";
                }
                insertCumle += " " + LBOMUtils.Trnk((CurrNode.Tag as LBOMSemiComponent).StokKodu) + "," +
                              LBOMUtils.Trnk((CurrNode.Tag as LBOMSemiComponent).StokAdi) + ",";

                // YENI_HAMYAPKOD gets the structure code only when StokKodu is non-empty, flexible
                // structures are on and the stock is configurable.
                if ((CurrNode.Tag as LBOMSemiComponent).StokKodu.Length > 0 && EsnekYapVarMi() && YapilandirilabilirStok((CurrNode.Tag as LBOMSemiComponent).StokKodu))
                    insertCumle += " " + LBOMUtils.Trnk((CurrNode.Tag as LBOMSemiComponent).YapKod) + ",";
                else
                    insertCumle += " NULL,";
                insertCumle += " " + LBOMUtils.FloatToDBStr((CurrNode.Tag as LBOMSemiComponent).Miktar) + ",";

                // YENI_INSERT_NODE for raw material is 'H' if its stock exists and 'E' if not. For
                // any other type it is 'H' when the component already has its own recipe and 'E'
                // when not. For example, a semi-product that never appears as MAMUL_KODU in
                // TBLSTOKURM gets 'E'.
                if ((CurrNode.Tag as LBOMSemiComponent).Tip == "H")
                {
                    if (lYeniUrunAgaciMi)
                    {
                        insertCumle += "'H',";
                    }
                    else
                    {
                        insertCumle += " 'E',";
                    }
                }
                else if (receteVar)
                {
                    insertCumle += " 'H',";
                }
                else
                    insertCumle += " 'E',";
                // RECETE_ID and UST_RECETE_ID come straight from the component.
                insertCumle += (CurrNode.Tag as LBOMSemiComponent).ReceteID.ToString() + "," +
                              (CurrNode.Tag as LBOMSemiComponent).UstReceteID.ToString() + ",";

                // ACIKLAMA is NULL for a found stock, and 'Yeni Alternatif' when the 'KONFIG'
                // placeholder was used.
                if (lYeniUrunAgaciMi)
                    insertCumle += "NULL,";
                else
                    insertCumle += " 'Yeni Alternatif',";

                // DEGISEBILIR is always 'E'; HAVE_INS_DEL_NODES follows the component type, 'E'
                // for M and 'H' for H.
                insertCumle += " 'E',";

                if ((CurrNode.Tag as LBOMSemiComponent).Tip == "M")
                {
                    insertCumle += " 'E',";
                }
                else if ((CurrNode.Tag as LBOMSemiComponent).Tip == "H")
                {
                    insertCumle += " 'H',";
                }

                // IS_NEW_NODE is 'E'; ST_ACIKLAMA takes the component's BilesenAciklamasi,
                // followed by the login user.
                insertCumle += " 'E'," + LBOMUtils.Trnk((CurrNode.Tag as LBOMSemiComponent).BilesenAciklamasi) + ", " + LBOMUtils.Trnk(kullaniciAdi) + ", ";

                insertCumle += LBOMUtils.Trnk(LBOMUtils.DateToDBStr(DateTime.Now)) + ",";

                // UST_FORMUL_TOPLAMI, UST_OLCU_BR and UST_OTOREC: a found product (M) gets
                // Formul_top, 1 and otorec, so an XFORMUL_TOPLAMI of 2.5 writes 2.5. A placeholder
                // product gets 1, 1 and 'E'. Raw material always gets 0, 0 and 'H'.
                if (lYeniUrunAgaciMi)
                {
                    if ((CurrNode.Tag as LBOMSemiComponent).Tip == "M")
                    {
                        insertCumle += LBOMUtils.FloatToDBStr(Formul_top) + "," + LBOMUtils.FloatToDBStr(1) + ", '" + otorec + "',";
                    }
                    else if ((CurrNode.Tag as LBOMSemiComponent).Tip == "H")
                    {
                        insertCumle += LBOMUtils.FloatToDBStr(0) + "," + LBOMUtils.FloatToDBStr(0) + ", 'H',";
                    }
                }
                else
                {
                    if ((CurrNode.Tag as LBOMSemiComponent).Tip == "M")
                    {
                        insertCumle += LBOMUtils.FloatToDBStr(1) + "," + LBOMUtils.FloatToDBStr(1) + ", 'E',";
                    }
                    else if ((CurrNode.Tag as LBOMSemiComponent).Tip == "H")
                    {
                        insertCumle += LBOMUtils.FloatToDBStr(0) + "," + LBOMUtils.FloatToDBStr(0) + ", 'H',";
                    }
                }

                // The 18 URM_ values are copied from the matching TBLSTOKURM line when checkRecete
                // found one, or else taken from fixed defaults; both forms end with a comma.
                if (DBCumle == "")
                    insertCumle += " 'H','S',NULL,0,0,'H',0,0,'H','H','H','H','H',NULL,NULL,NULL,NULL,'E',";
                else
                    insertCumle += DBCumle;

                // IS_INSERT_MODE is 'H' only when the component has its own recipe and child nodes
                // in the tree; otherwise it is 'E'.
                if (receteVar)
                {
                    if (CurrNode.Nodes.Count > 0)
                        insertCumle += "'H',";
                    else
                        insertCumle += "'E',";
                }
                else
                {
                    insertCumle += "'E',";
                }

                // STOKURM_INCKEYNO is 0 when no parent-child recipe line exists; FOUND_RECETE is
                // checkRecete's E or H.
                insertCumle += INCKEYNO.ToString() + ", '" + foundRecete + "',";

                if (UrunGrubuBul((CurrNode.Tag as LBOMSemiComponent).StokKodu, ref URUNGRUBU_ID, ref URUNGRUBU))
                    insertCumle += URUNGRUBU_ID.ToString() + "," + LBOMUtils.Trnk(URUNGRUBU);
                else
                    insertCumle += "NULL,NULL";
                insertCumle += ")";

                // Sent with the transaction flag off, unlike the header insert.
                ExecuteQuery(insertCumle, false);

                return true;
            }
            catch (Exception Hata)
            {
                LBOMLogHelper.WriteLog("Ürün ağacının kalemlerinin Dorlevel Ürün Konfigüratorüne aktarımı işleminde hata", Hata.Message, false);
                // The wrapped message reaches DorlevelKonfigKaydet, which stops the remaining
                // child inserts.
                throw (new Exception("Bileşenin taslak kaydı işleminde hata:" + Environment.NewLine + Hata.Message));
            }
            finally
            {
                LBOMLogHelper.WriteLog("Ürün ağacının kalemlerinin Dorlevel Ürün Konfigüratorüne aktarımı işlemi bitti", false);
            }
        }

        private void GetNodeRecursive(TreeNodeCollection nodes, ref List<TreeNode> treeNodeList)
        {
            // Adds each node of the collection, then each of its children, and recurses into a
            // child's own children. This gives a pre-order list with every node once: a root R
            // with children A (which has child A1) and B yields R, A, A1, B. Any exception is
            // swallowed, leaving the list with whatever was collected so far.
            try
            {
                TreeNode tn = new TreeNode();
                foreach (TreeNode treenode in nodes)
                {
                    treeNodeList.Add(treenode);

                    if (treenode.Nodes.Count > 0)
                    {
                        for (int eb = 0; eb < treenode.Nodes.Count; eb++)
                        {
                            tn = treenode.Nodes[eb];
                            treeNodeList.Add(tn);

                            if (tn.Nodes.Count > 0)
                            {
                                GetNodeRecursive(tn.Nodes, ref treeNodeList);
                            }
                        }
                    }
                }
            }
            catch (Exception) { }
        }

        private string GenerateNewTaslakNo()
        {
            try
            {
                // The CASE yields fifteen zeros when CONFIGMAS has no rows, so the first draft
                // code becomes 000000000000001.
                List<JObject> lResult = ExecuteQuery("SELECT (CASE WHEN COUNT(*) > 0  THEN MAX(TASLAK_KODU) ELSE '000000000000000' END) TASLAK_KODU FROM CONFIGMAS", false);
                if (lResult is object)
                {
                    string lTaslakNo = lResult[0].GetValue("TASLAK_KODU").ToString();
                    // Scans from the end for the last non-digit; everything after it is the
                    // numeric part. For AB0099 the scan stops at index 1, the digits 0099 become
                    // 100 and are padded back to four places, giving AB0100.
                    int lCharIndex = lTaslakNo.Length - 1;
                    for (; lCharIndex >= 0; lCharIndex--)
                    {
                        if (!(lTaslakNo[lCharIndex] >= '0' & lTaslakNo[lCharIndex] <= '9'))
                        {
                            break;
                        }
                    }
                    string lTaslakRaqam = lTaslakNo.Substring(lCharIndex + 1, lTaslakNo.Length - lCharIndex - 1);
                    // A code ending in a non-digit gives an empty digit run and an empty result.
                    // Padding never truncates, so 999 becomes 1000 and the code grows by one
                    // character. Convert.ToInt64 throws if the digit run exceeds the long range.
                    if (lTaslakRaqam != string.Empty)
                    {
                        long lCurRecNo = Convert.ToInt64(lTaslakRaqam);
                        lCurRecNo += 1;
                        return lTaslakNo.Substring(0, lCharIndex + 1) + lCurRecNo.ToString().PadLeft(lTaslakNo.Length - lCharIndex - 1, '0');
                    }
                    else
                        return string.Empty;
                }
                else
                    return "000000000000001";
            }
            catch (Exception)
            {
                // Rethrows unchanged, so callers get ExecuteQuery's wrapped exception.
                throw;
            }
            finally
            { }
        }

        /// <summary>
        /// Returns the flag read from STOKPARAM by RefreshRest.
        /// </summary>
        public bool EsnekYapVarMi() => fEsnekYapVar;

        public bool YapilandirilabilirStok(string stokKodu)
        {
            try
            {
                // Returns true when YAPILANDIR is E, also true when the stock has no TBLSTSABIT
                // row, and false for any other value or when the query throws.
                List<JObject> lResult = ExecuteQuery("SELECT YAPILANDIR FROM TBLSTSABIT ST WHERE STOK_KODU = " + LBOMUtils.Trnk(stokKodu), false);
                if (lResult is object)
                {
                    if (lResult[0].GetValue("YAPILANDIR").ToString() == "E")
                        return true;
                    else
                        return false;
                }
                else
                    return true;
            }
            catch (Exception) { return false; }
            finally { }
        }

        private bool UrunGrubuBul(string stokKodu, ref int urunGrubuId, ref string urunGrubu)
        {
            try
            {
                // Only the first link row is used. A URUNGRUBU_ID that does not parse becomes 0.
                // On no row or a failed query, the ref outputs are left untouched and false is
                // returned.
                List<JObject> lResult = ExecuteQuery("SELECT BAG.URUNGRUBU_ID, UR.GRUP_KODU  FROM TBLCONFIGURUNGRUPMAMULBAGLANTI BAG " +
                                                        " LEFT JOIN TBLCONFIGURUNGRUP UR ON (BAG.URUNGRUBU_ID = UR.INCKEYNO)" +
                                                        "  WHERE BAG.STOKKODU = " + LBOMUtils.Trnk(stokKodu), false);
                if (lResult is object)
                {
                    urunGrubuId = LBOMUtils.StrToIntOrDefault(lResult[0].GetValue("URUNGRUBU_ID").ToString(), 0);
                    urunGrubu = lResult[0].GetValue("GRUP_KODU").ToString();
                    return true;
                }
                else
                    return false;
            }
            catch (Exception) { return false; }
            finally { }
        }

        /// <summary>
        /// Tests whether a stock exists, or a stock together with its structure code when flexible
        /// structures are on and the stock is configurable. The structure-code test compares the
        /// null-coalesced YAPKOD with YapKod. Exceptions propagate to the caller.
        /// </summary>
        private bool checkStok(string stokKodu, string YapKod)
        {
            try
            {
                List<JObject> lResult;
                if (EsnekYapVarMi() && YapilandirilabilirStok(stokKodu))
                {
                    lResult = ExecuteQuery("SELECT YPLNDRSTOKKOD,YAPKOD FROM TBLESNYAPMAS ST " + "WHERE YPLNDRSTOKKOD = " + LBOMUtils.Trnk(stokKodu) + " AND " + fDBNull +
                                                                " (YAPKOD," + fDBNullVal + ") = " + LBOMUtils.Trnk(YapKod), false);

                    if (lResult is object)
                        return true;
                    else
                        return false;
                }
                else
                {
                    lResult = ExecuteQuery("SELECT STOK_KODU FROM TBLSTSABIT ST " +
                                                       "WHERE STOK_KODU = " + LBOMUtils.Trnk(stokKodu), false);
                    if (lResult is object)
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception) { throw; }
            finally { }
        }

        /// <summary>
        /// Classifies a stock for the configurator. It joins TBLSTSABIT with TBLESNSTMAS as an
        /// inner join, so a stock without a TBLESNSTMAS row counts as not found. For configurable
        /// stock it also filters on the structure code through TBLESNYAPMAS.
        /// </summary>
        private bool checkStok(string stokKodu, int ChildCount, ref string Tip, ref double Formul_top, ref string OtoRec, string YapKod)
        {
            try
            {
                bool lYapilandirilabilirVar = false;
                string lSql = "SELECT ST.STOK_KODU,ESN.MAMULMU,ESN.OTOREC,ESN.XFORMUL_TOPLAMI ";
                if (EsnekYapVarMi() && YapilandirilabilirStok(stokKodu))
                {
                    lSql += ",YAP.YAPKOD ";
                    lYapilandirilabilirVar = true;
                }
                lSql += " FROM TBLSTSABIT ST " + "INNER JOIN TBLESNSTMAS ESN ON (ST.STOK_KODU = ESN.STOKKODU) ";
                if (lYapilandirilabilirVar)
                    lSql += "LEFT OUTER JOIN TBLESNYAPMAS YAP ON (" + fDBNull + "(ESN.YAPKOD," + fDBNullVal + ") = " + fDBNull + " (YAP.YAPKOD," + fDBNullVal + ")) " +
                                                            "WHERE ST.STOK_KODU = " + LBOMUtils.Trnk(stokKodu) + " AND " + fDBNull + "(YAP.YAPKOD," + fDBNullVal + ") = " + LBOMUtils.Trnk(YapKod);
                else
                    lSql += "WHERE ST.STOK_KODU = " + LBOMUtils.Trnk(stokKodu);

                List<JObject> lResult = ExecuteQuery(lSql, false);

                if (lResult is object)
                {
                    // MAMULMU H gives HAM, or OTO if the tree node has descendants. MAMULMU E
                    // gives OTO when OTOREC is E and YAR when it is H. Other combinations leave
                    // Tip unchanged. For example, MAMULMU H with ChildCount 3 gives OTO.
                    if (lResult[0].GetValue("MAMULMU").ToString() == "H")
                    {
                        Tip = "HAM";
                        if (ChildCount > 0)
                            Tip = "OTO";
                    }
                    else if (lResult[0].GetValue("MAMULMU").ToString() == "E" && lResult[0].GetValue("OTOREC").ToString() == "E")
                        Tip = "OTO";
                    else if (lResult[0].GetValue("MAMULMU").ToString() == "E" && lResult[0].GetValue("OTOREC").ToString() == "H")
                        Tip = "YAR";

                    // Formula total and OTOREC are taken only for products, and an XFORMUL_TOPLAMI
                    // that does not parse becomes 0. For non-products OtoRec becomes H and
                    // Formul_top keeps the caller's value.
                    if (lResult[0].GetValue("MAMULMU").ToString() == "E")
                    {
                        Formul_top = LBOMUtils.StrToDoubleOrDefault(lResult[0].GetValue("XFORMUL_TOPLAMI").ToString(), 0);
                        OtoRec = lResult[0].GetValue("OTOREC").ToString();
                    }
                    else
                        OtoRec = "H";

                    return true;
                }
                else
                    return false;
            }
            catch (Exception) { throw; }
            finally { }
        }

        /// <summary>
        /// Uses the first alternative group linked to the stock. When no row is found both outputs
        /// are cleared; when the query throws it returns false and leaves them as they were.
        /// </summary>
        private bool checkConfigurable(string StokKodu, ref int ALTERNATIFGRUP_ID, ref string ALTERNATIFGRUP_KODU)
        {
            try
            {
                List<JObject> lResult = ExecuteQuery("SELECT DISTINCT ALT.INCKEYNO ALTERNATIFGRUP_ID,ALT.GRUP_KODU ALTERNATIFGRUP_KODU FROM TBLCONFIGBAGLANTI BAG " +
                                                        "INNER JOIN TBLCONFIGALTERNATIFGRUP ALT ON (ALT.INCKEYNO = BAG.ALTGRUP_ID) WHERE STOKKODU = " + LBOMUtils.Trnk(StokKodu), false);

                if (lResult is object)
                {
                    ALTERNATIFGRUP_ID = LBOMUtils.StrToIntOrDefault(lResult[0].GetValue("ALTERNATIFGRUP_ID").ToString(), 0);
                    ALTERNATIFGRUP_KODU = lResult[0].GetValue("ALTERNATIFGRUP_KODU").ToString();
                    return true;
                }

                else
                {
                    ALTERNATIFGRUP_ID = 0;
                    ALTERNATIFGRUP_KODU = null;
                    return false;
                }
            }
            catch (Exception) { return false; }
            finally { }
        }

        private bool checkRecete(string stokKodu, string parentKodu, ref string found, ref int inckeyNo, ref string dbCumle, ref string st_Aciklama, string YapKod, string parentYapKod)
        {
            try
            {
                bool lYapilandirilabilirVar = false;

                // FOUND_RECETE is E when the stock appears as MAMUL_KODU in any TBLSTOKURM line,
                // filtered by structure code for configurable stock; in other words, when the
                // stock has its own recipe.
                string sqlCumle = " SELECT CASE WHEN COUNT(*) > 0 THEN 'E' " +
                                            "ELSE 'H' " +
                                            "END FOUND_RECETE FROM TBLSTOKURM " +
                                            "WHERE MAMUL_KODU = " + LBOMUtils.Trnk(stokKodu);
                if (EsnekYapVarMi() && YapilandirilabilirStok(stokKodu))
                {
                    sqlCumle += " AND " + fDBNull + "(MAMYAPKOD," + fDBNullVal + ") = " + LBOMUtils.Trnk(YapKod);
                    lYapilandirilabilirVar = true;
                }
                List<JObject> lResult = ExecuteQuery(sqlCumle, false);
                if (lResult is object)
                    found = lResult[0].GetValue("FOUND_RECETE").ToString();
                else
                    found = "H";

                // Looks up the recipe line linking this component to its parent. The
                // structure-code filters for child and parent are applied independently, each
                // depending on whether that stock is configurable.
                sqlCumle = "SELECT INCKEYNO STOKURM_INCKEYNO, TBLSTOKURM.* FROM TBLSTOKURM WHERE HAM_KODU = " + LBOMUtils.Trnk(stokKodu) +
                                    " AND MAMUL_KODU = " + LBOMUtils.Trnk(parentKodu);
                if (lYapilandirilabilirVar)
                    sqlCumle += " AND " + fDBNull + " (HAMYAPKOD," + fDBNullVal + ") = " + LBOMUtils.Trnk(YapKod);
                if (EsnekYapVarMi() && YapilandirilabilirStok(parentKodu))
                    sqlCumle += " AND " + fDBNull + " (MAMYAPKOD," + fDBNullVal + ") = " + LBOMUtils.Trnk(parentYapKod);
                lResult = ExecuteQuery(sqlCumle, false);
                if (lResult is object)
                {
                    inckeyNo = LBOMUtils.StrToIntOrDefault(lResult[0].GetValue("STOKURM_INCKEYNO").ToString(), 0);
                    // dbCumle reproduces the 18 URM_ values in column order, each followed by a
                    // comma. Null JSON tokens become SQL NULL, numeric fields that do not parse
                    // become 0, and a GECERLILIK_TARIHI of 00.00.0000 becomes NULL.
                    dbCumle = LBOMUtils.Trnk(lResult[0].GetValue("MIKTARSABITLE").ToString()) + "," +
                                  LBOMUtils.Trnk(lResult[0].GetValue("STOK_MALIYET").ToString()) + ",";

                    if (lResult[0].GetValue("OPKODU").Type == JTokenType.Null)
                        dbCumle += "NULL,";
                    else
                        dbCumle += LBOMUtils.Trnk(lResult[0].GetValue("OPKODU").ToString()) + ",";


                    dbCumle += LBOMUtils.FloatToDBStr(LBOMUtils.StrToDoubleOrDefault(lResult[0].GetValue("F_YEDEK1").ToString(), 0)) + "," +
                                  LBOMUtils.FloatToDBStr(LBOMUtils.StrToDoubleOrDefault(lResult[0].GetValue("F_YEDEK2").ToString(), 0)) + ",";

                    if (lResult[0].GetValue("C_YEDEK2").Type == JTokenType.Null)
                        dbCumle += "NULL,";
                    else
                        dbCumle += LBOMUtils.Trnk(lResult[0].GetValue("C_YEDEK2").ToString()) + ",";

                    dbCumle += LBOMUtils.StrToIntOrDefault(lResult[0].GetValue("ONCELIK").ToString(), 0).ToString() + "," +
                                  LBOMUtils.FloatToDBStr(LBOMUtils.StrToDoubleOrDefault(lResult[0].GetValue("PLANLAMA_ORANI").ToString(), 0)) + ",";


                    if (lResult[0].GetValue("C_YEDEK1").Type == JTokenType.Null)
                        dbCumle += "NULL,";
                    else
                        dbCumle += LBOMUtils.Trnk(lResult[0].GetValue("C_YEDEK1").ToString()) + ",";


                    dbCumle += LBOMUtils.Trnk(lResult[0].GetValue("ALTERNATIF_POLITIKASI_DAT").ToString()) + "," +
                                LBOMUtils.Trnk(lResult[0].GetValue("ALTERNATIF_POLITIKASI_ACF").ToString()) + "," +
                                LBOMUtils.Trnk(lResult[0].GetValue("ALTERNATIF_POLITIKASI_USK").ToString()) + "," +
                                LBOMUtils.Trnk(lResult[0].GetValue("ALTERNATIF_POLITIKASI_MRP").ToString()) + ",";


                    if (lResult[0].GetValue("GECERLILIK_TARIHI").ToString() == "00.00.0000")
                        dbCumle += "NULL,";
                    else
                        dbCumle += LBOMUtils.Trnk(lResult[0].GetValue("GECERLILIK_TARIHI").ToString()) + ",";

                    dbCumle += LBOMUtils.Trnk(lResult[0].GetValue("SETNO").ToString()) + "," +
                                  LBOMUtils.Trnk(lResult[0].GetValue("GEC_SON_SETNO").ToString()) + "," +
                                  LBOMUtils.Trnk(lResult[0].GetValue("GEC_SON_BILESEN").ToString()) + "," +
                                  LBOMUtils.Trnk(lResult[0].GetValue("GEC_SON_DURUM").ToString()) + ",";

                    st_Aciklama = lResult[0].GetValue("ACIKLAMA").ToString();
                }
                else
                {
                    // Without a parent-child line, inckeyNo is 0 and dbCumle stays as the caller
                    // passed it. InsertTaslak passes an empty string, so it then writes its fixed
                    // defaults.
                    inckeyNo = 0;
                }

                // The result reflects only the first query (whether the component has its own
                // recipe), not whether the parent-child line was found.
                if (found == "E")
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                // Resets the caller's ref values before rethrowing.
                inckeyNo = 0;
                found = "H";
                throw;
            }
            finally
            { }
        }

        #region " Windows Form Designer generated code "

        /// <summary>
        /// Disposes designer components only on an explicit Dispose call, then lets the base class
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components is object)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Required by the Windows Form Designer
        private System.ComponentModel.IContainer components = null;

        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // DorlevelBOMExtractorUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DorlevelBOMExtractorUI";
            this.ResumeLayout(false);
        }

        #endregion
    }
}
