/*
 * Exports a bill-of-materials tree from a WinForms TreeView into configurator tables, running
 * every statement through a bridge's NetRS recordset. ExtractToERP calls DorlevelKonfigKaydet.
 * After a Yes confirmation, that method makes the next draft code, inserts one CONFIGMAS header
 * for the root node and reads back its INCKEYNO. It may also store the product image, then calls
 * InsertTaslak for each later node in the flattened tree, which writes one CONFIGTRA row.
 * RefreshNetOpenXBridge has to run before an export. It loads the flexible-configuration flag, the
 * business code and the SQL dialect fields that the lookup helpers put into their WHERE clauses.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using ElveTor.Models;
using ElveTor.Utils;
using LogoBOMExtractorNetOpenXBridge;
using NetOpenX50;

namespace ElveTor.CustomExtractors.DorlevelBOMNetOpenX
{
    /// <summary>
    /// Extractor UI whose state lives in fields set by RefreshNetOpenXBridge or by outside code
    /// through the public properties. The same instance is handed to its setting and login UIs, and
    /// their SettingOptionList supplies branch code, user name and export options.
    /// </summary>
    public class DorlevelBOMExtractorUINetOpenX : BaseBOMExtractorUI
    {
        /// <summary>
        /// Process handle released by DestroyExtractor through LBOMUtils.ProcessDestroy.
        /// </summary>
        private Process fBridgeProcess;
        /// <summary>
        /// Connection used by ExecuteQuery; when it is null or Bagli() is false, every query
        /// returns null, and the lookup helpers then take their not-found branches.
        /// </summary>
        private ILogoBOMExtractorNetOpenXBridgeService fBridge;
        public Process BridgeProcess { get { return fBridgeProcess; } set { fBridgeProcess = value; } }
        public ILogoBOMExtractorNetOpenXBridgeService Bridge { get { return fBridge; } set { fBridge = value; } }

        /// <summary>
        /// True only when STOKPARAM.C_YEDEK5 reads "E"; it switches the stock lookups to also match
        /// on the configuration code (YapKod).
        /// </summary>
        private bool fEsnekYapVar = false;
        /// <summary>
        /// Spliced unquoted as the first value of both CONFIGMAS and CONFIGTRA inserts.
        /// </summary>
        private string fIsletmeKodu = "1";

        /// <summary>
        /// Null-replacement function and empty value put into comparisons such as ISNULL(YAPKOD,'')
        /// = 'x'; both are reset together with fDBType in RefreshNetOpenXBridge.
        /// </summary>
        private string fDBNull = "ISNULL";
        private string fDBNullVal = "''";

        /// <summary>
        /// Defaults to MSSQL until RefreshNetOpenXBridge reads the NBOMXDBType option.
        /// </summary>
        private TDBType fDBType = TDBType.dtMSSQL;
        private string fDBSchema = "DBO.";

        public DorlevelBOMExtractorUINetOpenX() : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Finalizer that disposes the bridge when this object is collected.
        /// </summary>
        ~DorlevelBOMExtractorUINetOpenX()
        {
            if (fBridge != null)
            {
                fBridge.Dispose();
            }
        }

        public bool EsnekYapVar { get { return fEsnekYapVar; } set { fEsnekYapVar = value; } }
        public string IsletmeKodu { get { return fIsletmeKodu; } set { fIsletmeKodu = value; } }

        public string DBNull { get { return fDBNull; } set { fDBNull = value; } }
        public string DBNullVal { get { return fDBNullVal; } set { fDBNullVal = value; } }

        public TDBType DBType { get { return fDBType; } set { fDBType = value; } }
        public string DBSchema { get { return fDBSchema; } set { fDBSchema = value; } }

        protected override int GetExtractorId()
        {
            return 1;
        }

        protected override string GetExtractorName()
        {
            return LBOMResourceHelper.GetString("NBENDescription");
        }

        protected override BaseBOMSettingUI GetExtractorSettingUI()
        {
            return new DorlevelBOMSettingUINetOpenX(this);
        }

        protected override BaseBOMLoginUI GetExtractorLoginUI()
        {
            return new DorlevelBOMLoginUINetOpenX(this);
        }

        /// <summary>
        /// Returns true whenever DorlevelKonfigKaydet does not throw, including when the user
        /// answers No and nothing is written; failures reach the caller only as exceptions.
        /// </summary>
        public override bool ExtractToERP(TreeView pTreeView)
        {
            DorlevelKonfigKaydet(pTreeView);
            return true;
        }

        public override void DestroyExtractor()
        {
            LBOMUtils.ProcessDestroy(fBridgeProcess);
        }

        /// <summary>
        /// Loads settings from STOKPARAM through the bridge, so it must run after the bridge is
        /// connected. If the query gives null, the flag, business code and dialect fields keep
        /// their previous values, while the three UI options below are still applied.
        /// </summary>
        public void RefreshNetOpenXBridge()
        {
            List<JObject> lResult;

            lResult = ExecuteQuery("select C_YEDEK5 ESNEKYAPVARMI, ISLETME_KODU FROM STOKPARAM", false);
            if (lResult != null)
            {
                // Only the first STOKPARAM row is read, and any value other than "E" leaves the
                // flag false.
                fEsnekYapVar = (string.Compare(LBOMUtils.GetStringValue(lResult[0].GetValue("ESNEKYAPVARMI")), "E") == 0);
                fIsletmeKodu = LBOMUtils.GetStringValue(lResult[0].GetValue("ISLETME_KODU"));

                // Any option value other than "MSSQL" selects Oracle. With Oracle, comparisons are
                // written as NVL(YAPKOD,chr(0)) and the schema prefix is empty; with MSSQL they
                // become ISNULL(YAPKOD,'') and "DBO.".
                fDBType = (LBOMUtils.GetOptionValue(ExtractorSettingUI.SettingOptionList, "NBOMXDBType", "MSSQL") == "MSSQL") ? TDBType.dtMSSQL : TDBType.dtOracle;
                fDBNull = (fDBType == TDBType.dtMSSQL) ? "ISNULL" : "NVL";
                fDBNullVal = (fDBType == TDBType.dtMSSQL) ? "''" : "chr(0)";
                fDBSchema = (fDBType == TDBType.dtMSSQL) ? "DBO." : "";
            }

            LBOMMainUIUtils.GizliBilesenGoster = LBOMUtils.GetOptionValue(ExtractorSettingUI.SettingOptionList, "NBOMXGetHiddenComponents", false);
            LBOMMainUIUtils.HammaddeYarimamDonus = LBOMUtils.GetOptionValue(ExtractorSettingUI.SettingOptionList, "NBOMXExtractRawMaterialAsSemiProduct", false);
            // int.Parse throws when the stored option is not a whole number; the default is "0".
            LBOMMainUIUtils.AgactaGosterilecekBilgi = int.Parse(LBOMUtils.GetOptionValue(ExtractorSettingUI.SettingOptionList, "NBEXSettingParameterTreeNodeText", Convert.ToString(0)));
        }

        /// <summary>
        /// Runs pSql on a NetRS from the bridge and returns each row as a JObject keyed by
        /// upper-cased field name, with every value read through AsString. It returns null when the
        /// bridge is missing or disconnected, or when Ac reports false. It returns an empty list
        /// when the recordset opens without rows. Callers in this class test only for null before
        /// reading element 0. pUseTransaction is accepted but not read here.
        /// </summary>
        public List<JObject> ExecuteQuery(string pSql, bool pUseTransaction = false)
        {
            NetRS lNetRS;
            List<JObject> lResult;
            JObject lRow;

            LBOMLogHelper.WriteLog("Veritabanı cümlesi çalışıyor:", pSql);

            try
            {
                lResult = null;

                // The not-connected case skips the inner try and falls through to return null, so
                // no error is raised or logged for it.
                if ((fBridge != null) && (fBridge.Bagli()))
                {
                    lNetRS = fBridge.GetNetRS();
                    try
                    {
                        if (lNetRS.Ac(pSql))
                        {
                            lResult = new List<JObject>();

                            while (!lNetRS.EOF)
                            {
                                lRow = new JObject();

                                // The field count is captured once per row. JObject.Add throws on
                                // a repeated key, so a result set with two fields of the same
                                // upper-cased name fails here.
                                for (int lFieldCount = lNetRS.FieldCount, i = 0; i < lFieldCount; i++)
                                {
                                    lRow.Add(lNetRS.Fields(i).FieldName.ToUpperInvariant(), lNetRS.Fields(i).AsString);
                                }

                                lResult.Add(lRow);

                                // Advances the recordset; the loop ends only when EOF becomes
                                // true.
                                lNetRS.SonrakiK();
                            }
                        }
                        return lResult;
                    }
                    catch (Exception ex)
                    {
                        // Errors raised while reading the recordset are rewrapped with a prefix,
                        // then logged and rethrown again by the outer catch.
                        throw new Exception("Veritabanı işleminde hata! " + LBOMLogHelper.NewLineForLog() + ex.Message);
                    }
                }
                return null;
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog("Veritabanı cümlesi çalışması sırasıbda hata:", ex.Message);
                throw;
            }
            finally
            {
                // Logged on every exit, including the null return and exceptions.
                LBOMLogHelper.WriteLog("Veritabanı cümlesi çalıştı");
            }
        }

        /// <summary>
        /// Builds an image insert from the SolidWorks application state and the draft code, and
        /// runs it only when the builder returns a non-empty string. Any failure is logged and
        /// swallowed, so the component rows are still exported after an image error.
        /// </summary>
        private void SaveConfigMasImage(string pTaslakKodu)
        {
            LBOMLogHelper.WriteLog("Mamul resmi aktarılmaya başlıyor");

            try
            {
                String lSql;

                lSql = LBOMUtils.GetConfigMasImageInsertSql(SolidWorksApplication, pTaslakKodu);

                if (lSql != "") ExecuteQuery(lSql, true);
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog("Mamul resminin aktarımı işleminde hata:", ex.Message);
            }
            finally
            {
                LBOMLogHelper.WriteLog("Mamul resmi aktarıldı");
            }
        }

        /// <summary>
        /// Only the first top-level node is exported as the header, and the TreeView must contain
        /// at least one node, or Nodes[0] throws. Each node's Tag is read as an LBOMSemiComponent.
        /// </summary>
        public void DorlevelKonfigKaydet(TreeView pDorlevelRecete)
        {
            try
            {
                LBOMLogHelper.WriteLog("Ürün ağacının Dorlevel Ürün Konfigüratorüne aktarımı başlıyor");

                String lSql = "", lUrunGrubu = "", lTaslakKodu;
                Int32 lUrunGrubuId = 0;

                double currentMasId = 0;

                List<TreeNode> TreeNodeList = new List<TreeNode>();
                // Flattens the tree in pre-order, so index 0 is the root and each child comes
                // after its parent; InsertTaslak depends on this because it reads CurrNode.Parent.
                GetNodeRecursive(pDorlevelRecete.Nodes, ref TreeNodeList);

                TreeNode CurrNode = pDorlevelRecete.Nodes[0];
                try
                {
                    // Answering No ends the method without touching the database.
                    DialogResult dialogResult = MessageBox.Show(CurrNode.Text + " reçetesini aktarmak istiyor musunuz?", "Onaylama", MessageBoxButtons.YesNo);
                    if (dialogResult == DialogResult.Yes)
                    {
                        // Computed from MAX(TASLAK_KODU) before the insert, so the code is decided
                        // in memory rather than by the database.
                        lTaslakKodu = GenerateNewTaslakNo();

                        // Twenty-one columns; the values below are appended in this exact order,
                        // and each branch must add exactly one value per column it covers.
                        lSql = " INSERT INTO CONFIGMAS   (ISLETME_KODU,    SUBE_KODU,    TASLAK_KODU,    DURUMU,    BAZ_MAMUL_KODU,    YENI_STOK_KODU,    ";
                        lSql += "YENI_STOK_ADI,    YENI_STOKYAPKOD,    ACIKLAMA,    HAVE_INS_DEL_NODES,    I_YEDEK1,    KAYITYAPANKUL,    KAYITTARIHI,    UST_FORMUL_TOPLAMI,   UST_OLCU_BR,    UST_OTOREC,    IS_INSERT_MODE, ";
                        lSql += "  URUN_GRUBU_ID,   URUN_GRUBU,    FOUND_RECETE,   YENI_INSERT_NODE )  VALUES ( ";
                        lSql += fIsletmeKodu + ","; //1
                        // Branch code is spliced unquoted, defaulting to 0 when the option is
                        // absent.
                        lSql += LBOMUtils.GetOptionValue(ExtractorLoginUI.SettingOptionList, "NBOMXBrachCode", 0) + ","; //1
                        // Fills TASLAK_KODU, then DURUMU 'C' and BAZ_MAMUL_KODU 'KONFIG'.
                        lSql += LBOMUtils.Trnk(lTaslakKodu) + ",'C','KONFIG',";
                        lSql += LBOMUtils.Trnk((CurrNode.Tag as LBOMSemiComponent).StokKodu) + ","; //1
                        lSql += LBOMUtils.Trnk((CurrNode.Tag as LBOMSemiComponent).StokAdi) + ","; //1
                        // The configuration code is written only if it is non-empty, flexible
                        // configuration is on and the stock is configurable. Otherwise
                        // YENI_STOKYAPKOD gets NULL. YapilandirilabilirStok answers true when its
                        // query returns null.
                        if ((((CurrNode.Tag as LBOMSemiComponent).YapKod.Length > 0) && (EsnekYapVarMi()) && (YapilandirilabilirStok((CurrNode.Tag as LBOMSemiComponent).StokKodu))))
                        {
                            lSql += LBOMUtils.Trnk((CurrNode.Tag as LBOMSemiComponent).YapKod) + ","; //1
                        }
                        else
                        {
                            lSql += "NULL,"; //1
                        }

                        // ACIKLAMA NULL, then HAVE_INS_DEL_NODES 'E'.
                        lSql += "NULL,"; //1
                        lSql += "'E',"; //1

                        // I_YEDEK1, followed by the creating user name from the login options.
                        lSql += "999999,"; //1
                        lSql += LBOMUtils.Trnk(LBOMUtils.GetOptionValue(ExtractorLoginUI.SettingOptionList, "NBOMXDorlevelUserName", "")) + ","; //1
                        // KAYITTARIHI as the current time, UST_FORMUL_TOPLAMI 1, UST_OLCU_BR 1 and
                        // UST_OTOREC 'H'; the next line supplies IS_INSERT_MODE 'E'.
                        lSql += LBOMUtils.Trnk(LBOMUtils.DateToDBStr(System.DateTime.Now)) + "," + LBOMUtils.FloatToDBStr(1) + "," + LBOMUtils.FloatToDBStr(1) + ",'H'";
                        lSql += ", 'E',"; //1

                        // URUN_GRUBU_ID and URUN_GRUBU come from the first product-group link of
                        // the root stock, or two NULLs when none is found or the lookup fails.
                        if (UrunGrubuBul((CurrNode.Tag as LBOMSemiComponent).StokKodu, ref lUrunGrubuId, ref lUrunGrubu))
                        {
                            lSql = lSql + lUrunGrubuId.ToString() + "," + LBOMUtils.Trnk(lUrunGrubu) + ",";
                        }
                        else
                        {
                            lSql += "NULL,NULL,"; //2
                        }

                        // FOUND_RECETE is always 'H' for the header.
                        lSql = lSql + "'H'," ;

                        // YENI_INSERT_NODE is 'H' when the root stock (with its YapKod in flexible
                        // mode) already exists, and 'E' when it has to be created.
                        if (checkStok((CurrNode.Tag as LBOMSemiComponent).StokKodu, (CurrNode.Tag as LBOMSemiComponent).YapKod))
                        {
                            lSql += "'H'";
                        }
                        else
                        {
                            lSql += "'E'";
                        }

                        lSql += ")";

                        ExecuteQuery(lSql, true);

                        // Reads the key of the header just inserted by its draft code. When that
                        // query gives null, components are linked to CONFIGMAS_ID 0.
                        var lResult = ExecuteQuery("SELECT MAX(INCKEYNO) INCKEYNO FROM TBLCONFIGMAS WHERE TASLAK_KODU = " + LBOMUtils.Trnk(lTaslakKodu), true);
                        
                        if (lResult != null)
                        {
                            // double.Parse throws if INCKEYNO comes back empty, for example when
                            // no matching header row is visible.
                            currentMasId = double.Parse(LBOMUtils.GetStringValue(lResult[0].GetValue("INCKEYNO")));
                        }
                        else
                        {
                            currentMasId = 0;
                        }

                        // Image export defaults to on when the option is missing.
                        bool extractImage = LBOMUtils.GetOptionValue(ExtractorSettingUI.SettingOptionList, "NBOMXExtractImage", true);

                        if(extractImage)
                            SaveConfigMasImage(lTaslakKodu);

                        // Starts at 1 to skip the root, which already became the header row. Nodes
                        // whose StokKodu is null are left out, but their children are still
                        // visited because they are separate list entries.
                        for (int i = 1; i < TreeNodeList.Count; i++)
                        {
                            if ((TreeNodeList[i].Tag as LBOMSemiComponent).StokKodu != null)
                            {
                                InsertTaslak(TreeNodeList[i], currentMasId);
                            }
                        }

                        MessageBox.Show(lTaslakKodu + " taslak kodu ile " + CurrNode.Text + " reçetesi kaydedildi.");
                    }

                }
                catch (Exception ex)
                {
                    // This message is wrapped again by the outer catch, so the caller sees both
                    // prefixes above the original error.
                    throw new Exception("Veritabanı işleminde hata! " + Environment.NewLine + ex.Message);
                }
                finally
                {

                }
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog("Ürün ağacının Dorlevel Ürün Konfigüratorüne aktarımı işleminde hata:", ex.Message);
                throw new Exception("Reçete aktarma işleminde hata oluştu!" + Environment.NewLine + ex.Message);
            }
            finally
            {
                LBOMLogHelper.WriteLog("Ürün ağacının Dorlevel Ürün Konfigüratorüne aktarımı işlemi bitti");
            }
        }

        /// <summary>
        /// Builds and runs one CONFIGTRA insert for a non-root node, using the parent node for the
        /// MAMUL_* columns. It also sets the node's Tag.Tip as a side effect. The value list is
        /// appended in the same order as the column list, so any new branch must add exactly the
        /// values its columns expect. It returns true on success; any error is logged and rethrown
        /// wrapped.
        /// </summary>
        private Boolean InsertTaslak(TreeNode CurrNode, double masID)
        {
            String found = "H", Tip = "", OtoRec = "", lAlternatifGrupKodu = "", dbCumle = ""
                   , st_Aciklama = "", lUrunGrubu = "";
            int inckeyNo = 0, lAlternatifGrupId = 0, lUrunGrubuId = 0;
            double Formul_top;
            // Default parent formula total. Both checkStok calls below write into the same Tip,
            // Formul_top and OtoRec variables, and the child lookup overwrites Formul_top only
            // when the child row has MAMULMU 'E'.
            Formul_top = 1;

            try
            {
                LBOMLogHelper.WriteLog("Ürün ağacının kalemlerinin Dorlevel Ürün Konfigüratorüne aktarımı işlemi başladı");

                // When the stock belongs to an alternative group, the CONFIGURABLE value becomes
                // 'E' and two extra columns are added to the insert.
                Boolean lConfigurable = checkConfigurable((CurrNode.Tag as LBOMSemiComponent).StokKodu, ref lAlternatifGrupId, ref lAlternatifGrupKodu);
                // Returns true when the child stock already has its own recipe. It also fills
                // found, the existing link key and the 18 URM_* values in dbCumle, or leaves
                // dbCumle empty when the parent-child link is not found.
                Boolean lFoundRecete = checkRecete((CurrNode.Tag as LBOMSemiComponent).StokKodu // stok kodu
                                        , (CurrNode.Parent.Tag as LBOMSemiComponent).StokKodu //Yarımamul Stok kodu
                                        , ref found // Kaydedilen reçetede dönüşüm alanı mevcutmu bilgisi
                                        , ref inckeyNo // kaydedilen reçetenin inckeyoo sunu bileriz
                                        , ref dbCumle // gelen select içerisindeki değerleri tabloya set etmek için kullandığımız cümle
                                        , ref st_Aciklama // kaydedilen set ettiğimiz stok açıklamasını gösteriyoruz
                                        , (CurrNode.Tag as LBOMSemiComponent).YapKod//Stok Kodu Yapılandırma Kodu
                                        , (CurrNode.Parent.Tag as LBOMSemiComponent).YapKod);// Yarımambul Stok Kodu Yapılandırma Kodu

                // Column order here fixes the value order below; the optional ALTERNATIFGRUP
                // columns appear only when lConfigurable is true.
                String lInsertSql = " INSERT INTO CONFIGTRA (ISLETME_KODU, SUBE_KODU, CONFIGMAS_ID, MAMUL_KODU, MAMYAPKOD, HAM_KODU, HAMYAPKOD, OPNO, ";
                lInsertSql = lInsertSql + "MIKTAR, TIP, CONFIGURABLE ";

                if (lConfigurable)
                {
                    lInsertSql = lInsertSql + ", ALTERNATIFGRUP_ID, ALTERNATIFGRUP_KODU ";
                }

                lInsertSql = lInsertSql +
                ", YENI_HAM_KODU, YENI_HAM_ADI, YENI_HAMYAPKOD, "; //4

                lInsertSql = lInsertSql +
                " YENI_MIKTAR, YENI_INSERT_NODE, RECETE_ID, UST_RECETE_ID, ACIKLAMA, "; //5

                lInsertSql = lInsertSql +
                " DEGISEBILIR, HAVE_INS_DEL_NODES, IS_NEW_NODE, ST_ACIKLAMA, KAYITYAPANKUL, KAYITTARIHI, "; //6

                lInsertSql = lInsertSql +
                " UST_FORMUL_TOPLAMI, UST_OLCU_BR, UST_OTOREC, URM_MIKTARSABITLE, URM_STOK_MALIYET, URM_OPKODU, "; //6

                lInsertSql = lInsertSql +
                " URM_F_YEDEK1, URM_F_YEDEK2, URM_C_YEDEK2, URM_ONCELIK, URM_PLANLAMA_ORANI, URM_C_YEDEK1, "; // 6

                lInsertSql = lInsertSql +
                " URM_ALTERNATIF_POLITIKASI_DAT, URM_ALTERNATIF_POLITIKASI_ACF, URM_ALTERNATIF_POLITIKASI_USK, "; // 3

                lInsertSql = lInsertSql +
                " URM_ALTERNATIF_POLITIKASI_MRP, URM_GECERLILIK_TARIHI, URM_SETNO, URM_GEC_SON_SETNO, URM_GEC_SON_BILESEN, "; //5

                lInsertSql = lInsertSql +
                " URM_GEC_SON_DURUM,IS_INSERT_MODE,STOKURM_INCKEYNO,FOUND_RECETE,URUN_GRUBU_ID,URUN_GRUBU ";

 
                // ISLETME_KODU, SUBE_KODU (branch option spliced raw, default empty) and
                // CONFIGMAS_ID from the header key.
                lInsertSql = lInsertSql + ") VALUES ( " + fIsletmeKodu + ","; //1
                lInsertSql = lInsertSql + LBOMUtils.GetOptionValue(ExtractorLoginUI.SettingOptionList, "NBOMXBrachCode", "") + ",";
                lInsertSql = lInsertSql + LBOMUtils.FloatToDBStr(masID) + ",";

                //Yarı mamul stok kodu
                if (!checkStok((CurrNode.Parent.Tag as LBOMSemiComponent).StokKodu, CurrNode.Parent.GetNodeCount(true)
                    , ref Tip, ref Formul_top, ref OtoRec, (CurrNode.Parent.Tag as LBOMSemiComponent).YapKod) || (CurrNode.Tag as LBOMSemiComponent).UstReceteID == 0)
                {
                    lInsertSql = lInsertSql + " 'KONFIG', ";
                    lInsertSql = lInsertSql + "NULL,";
                }
                else
                {
                    lInsertSql = lInsertSql + " " + LBOMUtils.Trnk((CurrNode.Parent.Tag as LBOMSemiComponent).StokKodu) + ", " + LBOMUtils.Trnk((CurrNode.Parent.Tag as LBOMSemiComponent).YapKod) + ",";
                }


                //Stok Kodu
                Tip = "";
                Boolean checkStokResult;
                // HAM_KODU and HAMYAPKOD use 'KONFIG' and NULL when the child stock is not found.
                // checkStokResult drives several later columns: TIP, YENI_INSERT_NODE, ACIKLAMA
                // and the UST_* triple.
                if (!checkStok((CurrNode.Tag as LBOMSemiComponent).StokKodu, CurrNode.GetNodeCount(true), ref Tip, ref Formul_top, ref OtoRec, (CurrNode.Tag as LBOMSemiComponent).YapKod))
                {
                    lInsertSql = lInsertSql + " 'KONFIG', ";
                    lInsertSql += "NULL,";
                    checkStokResult = false;
                }
                else
                {
                    lInsertSql = lInsertSql + " " + LBOMUtils.Trnk((CurrNode.Tag as LBOMSemiComponent).StokKodu) + ", " + LBOMUtils.Trnk((CurrNode.Tag as LBOMSemiComponent).YapKod) + ","; //1
                    checkStokResult = true;
                }

                // Writes the looked-up type back into the node: OTO or YAR gives "M", HAM gives
                // "H". When the lookup fails, Tip stays empty and the node keeps the Tip it
                // already had.
                if ((Tip == "OTO") || (Tip == "YAR"))
                    (CurrNode.Tag as LBOMSemiComponent).Tip = "M";
                if (Tip == "HAM")
                    (CurrNode.Tag as LBOMSemiComponent).Tip = "H";

                // OPNO as text, then MIKTAR.
                lInsertSql = lInsertSql + " " + LBOMUtils.Trnk(Convert.ToString((CurrNode.Tag as LBOMSemiComponent).OpNo)) + ","; //1
                lInsertSql = lInsertSql + LBOMUtils.FloatToDBStr((CurrNode.Tag as LBOMSemiComponent).Miktar) + ",";// 1

                // TIP is the looked-up code when the stock exists. Otherwise it comes from the
                // node's own Tip, where "M" gives 'OTO' and "H" gives 'HAM'.
                if(checkStokResult)
                {
                    lInsertSql = lInsertSql + " '" + Tip + "',";
                }
                else
                {
                    if ((CurrNode.Tag as LBOMSemiComponent).Tip == "M")
                    {
                        lInsertSql = lInsertSql + " 'OTO',";
                    }
                    else if ((CurrNode.Tag as LBOMSemiComponent).Tip == "H")
                    {
                        lInsertSql = lInsertSql + " 'HAM',";
                    }
                }
                // CONFIGURABLE, plus the alternative group id and code when a group was found.
                if (lConfigurable)
                {
                    lInsertSql = lInsertSql + " 'E', " + lAlternatifGrupId.ToString() + ", " + LBOMUtils.Trnk(lAlternatifGrupKodu) + ", ";
                }
                else
                {
                    lInsertSql = lInsertSql + " 'H', ";
                }

                // YENI_HAM_KODU and YENI_HAM_ADI come straight from the node.
                lInsertSql = lInsertSql +
                        " " + LBOMUtils.Trnk((CurrNode.Tag as LBOMSemiComponent).StokKodu) + "," +
                        LBOMUtils.Trnk((CurrNode.Tag as LBOMSemiComponent).StokAdi) + ",";//1

                // Same three-part test as the header, with one difference: this one checks
                // StokKodu length rather than YapKod length before writing the node's YapKod.
                if (((CurrNode.Tag as LBOMSemiComponent).StokKodu.Length > 0) && (EsnekYapVarMi()) && (YapilandirilabilirStok((CurrNode.Tag as LBOMSemiComponent).StokKodu)))
                {
                    lInsertSql = lInsertSql + " " + LBOMUtils.Trnk((CurrNode.Tag as LBOMSemiComponent).YapKod) + ","; //1
                }
                else
                {
                    lInsertSql += " NULL,"; //1
                }

                // YENI_MIKTAR repeats the node quantity.
                lInsertSql = lInsertSql + " " + LBOMUtils.FloatToDBStr((CurrNode.Tag as LBOMSemiComponent).Miktar) + ",";// 1
                // YENI_INSERT_NODE: a raw-material node is 'H' when its stock exists and 'E' when
                // it does not. For any other node it is 'H' when the stock already has its own
                // recipe and 'E' otherwise.
                if ((CurrNode.Tag as LBOMSemiComponent).Tip == "H")
                {
                    if(checkStokResult)
                    {
                        lInsertSql = lInsertSql + "'H',"; //1
                    }
                    else {
                        lInsertSql = lInsertSql + " 'E',"; //1
                    }
                }
                else if (lFoundRecete)
                {
                    lInsertSql = lInsertSql + " 'H',"; //1
                }
                else
                    lInsertSql = lInsertSql + " 'E',"; //1

                lInsertSql = lInsertSql + (CurrNode.Tag as LBOMSemiComponent).ReceteID.ToString() + "," + 
                    (CurrNode.Tag as LBOMSemiComponent).UstReceteID.ToString() + ",";//2

                // ACIKLAMA is NULL for existing stock and the literal 'Yeni Alternatif' for stock
                // that has to be created.
                if (checkStokResult)
                {
                    lInsertSql = lInsertSql + "NULL,";//1
                }
                else {
                    lInsertSql = lInsertSql + //1
                    " 'Yeni Alternatif',"; 
                }
                

                // DEGISEBILIR is always 'E'; HAVE_INS_DEL_NODES follows from the node type, 'E'
                // for "M" and 'H' for "H".
                lInsertSql = lInsertSql + " 'E',";//1
                if ((CurrNode.Tag as LBOMSemiComponent).Tip == "M")
                {
                    lInsertSql = lInsertSql + " 'E',"; //1
                }
                else if ((CurrNode.Tag as LBOMSemiComponent).Tip == "H")
                {
                    lInsertSql = lInsertSql + " 'H',"; //1
                }

                // IS_NEW_NODE 'E', ST_ACIKLAMA from the node's component description, and the
                // creating user name.
                lInsertSql = lInsertSql +
                    " 'E'," +
                    LBOMUtils.Trnk((CurrNode.Tag as LBOMSemiComponent).BilesenAciklamasi) + ", " +
                    LBOMUtils.Trnk(LBOMUtils.GetOptionValue(ExtractorLoginUI.SettingOptionList, "NBOMXDorlevelUserName", "")) + ", ";//3

                lInsertSql = lInsertSql + LBOMUtils.Trnk(LBOMUtils.DateToDBStr(System.DateTime.Now)) + ",";//1

                // UST_FORMUL_TOPLAMI, UST_OLCU_BR and UST_OTOREC. For an existing "M" stock with
                // XFORMUL_TOPLAMI 2.5 and OTOREC 'E', the values are 2.5, 1, 'E'. A new "M" stock
                // gets 1, 1, 'E', and raw material always gets 0, 0, 'H'.
                if (checkStokResult)
                {
                    if ((CurrNode.Tag as LBOMSemiComponent).Tip == "M")
                    {
                        lInsertSql = lInsertSql + LBOMUtils.FloatToDBStr(Formul_top) + "," + LBOMUtils.FloatToDBStr(1) + ", " + LBOMUtils.Trnk(OtoRec) + ",";//3
                    }
                    else if ((CurrNode.Tag as LBOMSemiComponent).Tip == "H")
                    {
                        lInsertSql = lInsertSql + LBOMUtils.FloatToDBStr(0) + "," + LBOMUtils.FloatToDBStr(0) + ", 'H',";//3
                    }
                }
                else {
                    if ((CurrNode.Tag as LBOMSemiComponent).Tip == "M")
                    {
                        lInsertSql = lInsertSql + LBOMUtils.FloatToDBStr(1) + "," + LBOMUtils.FloatToDBStr(1) + ", 'E',";//3
                    }
                    else if ((CurrNode.Tag as LBOMSemiComponent).Tip == "H")
                    {
                        lInsertSql = lInsertSql + LBOMUtils.FloatToDBStr(0) + "," + LBOMUtils.FloatToDBStr(0) + ", 'H',";//3
                    }
                }

                // Supplies the 18 URM_* columns. Without an existing link row the defaults are
                // used: MIKTARSABITLE 'H', STOK_MALIYET 'S', then NULLs, zeros and 'H' flags,
                // ending with GEC_SON_DURUM 'E'. Otherwise the values copied from the existing
                // TBLSTOKURM row are used; both forms end with a comma.
                if (dbCumle == "")
                    lInsertSql = lInsertSql + " 'H','S',NULL,0,0,'H',0,0,'H','H','H','H','H',NULL,NULL,NULL,NULL,'E',";
                else
                    lInsertSql = lInsertSql + dbCumle;

                // IS_INSERT_MODE is 'H' only for a node whose stock already has a recipe and that
                // has children in the tree, and 'E' in every other case.
                if (lFoundRecete)
                {
                    if (CurrNode.Nodes.Count > 0)
                        lInsertSql = lInsertSql + "'H',";
                    else
                        lInsertSql = lInsertSql + "'E',";
                }
                else
                {
                    lInsertSql = lInsertSql + "'E',";
                }
                // STOKURM_INCKEYNO is 0 when no existing link was found; FOUND_RECETE repeats the
                // flag from checkRecete.
                lInsertSql = lInsertSql + inckeyNo.ToString() + ", " + LBOMUtils.Trnk(found) + ",";

                // Last two values, with no trailing comma before the closing parenthesis.
                if (UrunGrubuBul((CurrNode.Tag as LBOMSemiComponent).StokKodu, ref lUrunGrubuId, ref lUrunGrubu))
                {
                    lInsertSql = lInsertSql + lUrunGrubuId.ToString() + "," + LBOMUtils.Trnk(lUrunGrubu);
                }
                else
                {
                    lInsertSql = lInsertSql + "NULL,NULL";
                }

                lInsertSql = lInsertSql + ")";

                ExecuteQuery(lInsertSql, false);

                return true;
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog("Ürün ağacının kalemlerinin Dorlevel Ürün Konfigüratorüne aktarımı işleminde hata", ex.Message);
                throw new Exception("Bileşenin taslak kaydı işleminde hata:" + Environment.NewLine + ex.Message);
            }
            finally
            {
                LBOMLogHelper.WriteLog("Ürün ağacının kalemlerinin Dorlevel Ürün Konfigüratorüne aktarımı işlemi bitti");
            }
        }

        /// <summary>
        /// Ağaçtaki tüm düğümleri listeye ekliyor
        /// </summary>
        private void GetNodeRecursive(TreeNodeCollection nodes, ref List<TreeNode> treeNodeList)
        {
            try
            {
                TreeNode lChildNode;

                foreach (TreeNode lNode in nodes)
                {
                    treeNodeList.Add(lNode);

                    if (lNode.Nodes.Count > 0)
                    {
                        for (int i = 0; i < lNode.Nodes.Count; i++)
                        {
                            lChildNode = lNode.Nodes[i];
                            treeNodeList.Add(lChildNode);

                            if (lChildNode.Nodes.Count > 0)
                                GetNodeRecursive(lChildNode.Nodes, ref treeNodeList);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Son taslak kodunun sonundaki sayıyı bir artırarak yeni taslak kodunu üretiyor
        /// </summary>
        private String GenerateNewTaslakNo()
        {
            try
            {
                List<JObject> lResult;

                // An empty CONFIGMAS returns fifteen zeros, so the first generated code becomes
                // "000000000000001".
                lResult = ExecuteQuery("SELECT (CASE WHEN COUNT(*) > 0  THEN MAX(TASLAK_KODU) ELSE '000000000000000' END) TASLAK_KODU FROM CONFIGMAS", false);
                if (lResult != null)
                {
                    String lSonTaslak = LBOMUtils.GetStringValue(lResult[0].GetValue("TASLAK_KODU"));
                    int lIndex = lSonTaslak.Length - 1;

                    while ((lIndex >= 0) && (lSonTaslak[lIndex] >= '0') && (lSonTaslak[lIndex] <= '9'))
                        lIndex--;

                    String lSayi = lSonTaslak.Substring(lIndex + 1);
                    if (lSayi != String.Empty)
                    {
                        Int64 lYeniNo = Convert.ToInt64(lSayi) + 1;
                        return lSonTaslak.Substring(0, lIndex + 1) + lYeniNo.ToString().PadLeft(lSayi.Length, '0');
                    }
                    return String.Empty;
                }
                return "000000000000001";
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Dorlevel tarafında yapılandırılabilir bloğu var mı diye bakıyor.
        /// </summary>
        public Boolean EsnekYapVarMi()
        {
            return fEsnekYapVar;
        }

        /// <summary>
        /// Gelen stok kodunun yapılandırılabilir olup olmadığını kontrol ediyor
        /// </summary>
        public Boolean YapilandirilabilirStok(String stokKodu)
        {
            try
            {
                List<JObject> lResult;

                lResult = ExecuteQuery("SELECT YAPILANDIR FROM TBLSTSABIT ST WHERE STOK_KODU = " + LBOMUtils.Trnk(stokKodu), false);
                if (lResult != null)
                {
                    if (LBOMUtils.GetStringValue(lResult[0].GetValue("YAPILANDIR")) == "E")
                        return true;
                    else
                        return false;
                }
                else
                    return true;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Ürün grubunu bulmak için mamülün stok kodunu yolluyoruz
        /// </summary>
        private Boolean UrunGrubuBul(String stokKodu, ref Int32 urunGrubuId, ref String urunGrubu)
        {
            try
            {
                List<JObject> lResult;

                lResult = ExecuteQuery("SELECT BAG.URUNGRUBU_ID, UR.GRUP_KODU " +
                                       " FROM TBLCONFIGURUNGRUPMAMULBAGLANTI BAG " +
                                       " LEFT JOIN TBLCONFIGURUNGRUP UR ON (BAG.URUNGRUBU_ID = UR.INCKEYNO) " +
                                       " WHERE BAG.STOKKODU = " + LBOMUtils.Trnk(stokKodu), false);
                if (lResult != null)
                {
                    urunGrubuId = LBOMUtils.StrToIntOrDefault(LBOMUtils.GetStringValue(lResult[0].GetValue("URUNGRUBU_ID")), 0);
                    urunGrubu = LBOMUtils.GetStringValue(lResult[0].GetValue("GRUP_KODU"));
                    return true;
                }
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Gelen stok kodunun (ve yapılandırma kodunun) Dorlevel'te kayıtlı olup olmadığını kontrol ediyor
        /// </summary>
        private Boolean checkStok(String stokKodu, String YapKod)
        {
            try
            {
                List<JObject> lResult;

                if(((EsnekYapVarMi()) && (YapilandirilabilirStok(stokKodu))))
                {
                    lResult = ExecuteQuery("SELECT YPLNDRSTOKKOD,YAPKOD " +
                                           "FROM TBLESNYAPMAS ST" +
                                            " WHERE YPLNDRSTOKKOD = " + LBOMUtils.Trnk(stokKodu) + 
                                             " AND " + fDBNull + " (YAPKOD," + fDBNullVal + ") = " + LBOMUtils.Trnk(YapKod), false);
                    if (lResult != null)
                        return true;
                    else
                        return false;
                }
                else
                {
                    lResult = ExecuteQuery("SELECT STOK_KODU " +
                                           "FROM TBLSTSABIT ST" +
                                            " WHERE STOK_KODU = " + LBOMUtils.Trnk(stokKodu), false);
                    if (lResult != null)
                        return true;
                    else
                        return false;
                }
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Stok kodunun tipini, formül toplamını ve otomatik reçete bilgisini buluyor
        /// </summary>
        private Boolean checkStok(String stokKodu, Int32 ChildCount, ref String Tip, ref Double Formul_top, ref String OtoRec, String YapKod)
        {
            try
            {
                List<JObject> lResult;
                Boolean checkEsnekYap = false;
                String query = "SELECT ST.STOK_KODU,ESN.MAMULMU,ESN.OTOREC,ESN.XFORMUL_TOPLAMI ";

                if(((EsnekYapVarMi()) && (YapilandirilabilirStok(stokKodu))))
                {
                    query = query + ",YAP.YAPKOD ";
                    checkEsnekYap = true;
                }

                query = query +
                    " FROM TBLSTSABIT ST" +
                    " INNER JOIN TBLESNSTMAS ESN" +
                    " ON (ST.STOK_KODU = ESN.STOKKODU) ";

                // The join to TBLESNYAPMAS matches only on the null-replaced YAPKOD, and the WHERE
                // clause keeps rows whose configuration code equals YapKod.
                if (checkEsnekYap)
                    query = query +
                        "LEFT OUTER JOIN TBLESNYAPMAS YAP" +
                        " ON (" + fDBNull + "(ESN.YAPKOD," + fDBNullVal + ") = " + fDBNull + " (YAP.YAPKOD," + fDBNullVal + ")) " +
                        "WHERE ST.STOK_KODU = " + LBOMUtils.Trnk(stokKodu) + 
                        " AND " + fDBNull + "(YAP.YAPKOD," + fDBNullVal + ") = " + LBOMUtils.Trnk(YapKod);
                else
                    query = query + "WHERE ST.STOK_KODU = " + LBOMUtils.Trnk(stokKodu);

                lResult = ExecuteQuery(query, false);
                if (lResult != null)
                {
                    if (LBOMUtils.GetStringValue(lResult[0].GetValue("MAMULMU")) == "H")
                    {
                        Tip = "HAM";
                        if (ChildCount > 0)
                            Tip = "OTO";
                    }
                    else if (((LBOMUtils.GetStringValue(lResult[0].GetValue("MAMULMU")) == "E"))
                        && (LBOMUtils.GetStringValue(lResult[0].GetValue("OTOREC")) == "E"))
                        Tip = "OTO";
                    else if ((LBOMUtils.GetStringValue(lResult[0].GetValue("MAMULMU")) == "E")
                        && (LBOMUtils.GetStringValue(lResult[0].GetValue("OTOREC")) == "H"))
                        Tip = "YAR";

                    // Formul_top and OtoRec are read only for manufactured stock (an unparsable
                    // total becomes 0). For other stock OtoRec is forced to "H" and Formul_top
                    // keeps whatever the caller passed in.
                    if (LBOMUtils.GetStringValue(lResult[0].GetValue("MAMULMU")) == "E")
                    {
                        Formul_top = LBOMUtils.StrToDoubleOrDefault(LBOMUtils.GetStringValue(lResult[0].GetValue("XFORMUL_TOPLAMI")), 0);
                        OtoRec = LBOMUtils.GetStringValue(lResult[0].GetValue("OTOREC"));
                    }
                    else
                        OtoRec = "H";

                    return true;
                }
                else
                    return false;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {

            }
        }

        /// <summary>
        /// Stok kodunun bağlı olduğu alternatif grubu buluyor
        /// </summary>
        private Boolean checkConfigurable(String StokKodu, ref Int32 ALTERNATIFGRUP_ID, ref String ALTERNATIFGRUP_KODU)
        {
            try
            {
                List<JObject> lResult;

                lResult = ExecuteQuery("SELECT DISTINCT ALT.INCKEYNO ALTERNATIFGRUP_ID,ALT.GRUP_KODU ALTERNATIFGRUP_KODU " +
                                       "FROM TBLCONFIGBAGLANTI BAG " +
                                       "INNER JOIN TBLCONFIGALTERNATIFGRUP ALT " +
                                       "ON (ALT.INCKEYNO = BAG.ALTGRUP_ID) " +
                                       "WHERE STOKKODU = " + LBOMUtils.Trnk(StokKodu), false);
                if (lResult != null)
                {
                    ALTERNATIFGRUP_ID = LBOMUtils.StrToIntOrDefault(LBOMUtils.GetStringValue(lResult[0].GetValue("ALTERNATIFGRUP_ID")), 0);
                    ALTERNATIFGRUP_KODU = LBOMUtils.GetStringValue(lResult[0].GetValue("ALTERNATIFGRUP_KODU"));
                    return true;
                }
                else
                {
                    ALTERNATIFGRUP_ID = 0;
                    ALTERNATIFGRUP_KODU = null;
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
            finally
            {

            }
        }

        /// <summary>
        /// aktaracağı reçetemizin datası var mı kontrol ediyor
        /// </summary>
        private Boolean checkRecete(String stokKodu, String parentKodu, ref String found, ref Int32 inckeyNo, ref String dbCumle, ref String st_Aciklama, String YapKod, String parentYapKod)
        {
            try
            {
                List<JObject> lResult;
                Boolean checkEsnekYap = false;
                String lQuery;

                lQuery = " SELECT CASE WHEN COUNT(*) > 0 THEN 'E' ELSE 'H' END FOUND_RECETE FROM TBLSTOKURM WHERE MAMUL_KODU = " + LBOMUtils.Trnk(stokKodu);
                // In flexible mode the own-recipe count and the component filter also match the
                // configuration code; checkEsnekYap carries this decision into the second query.
                if (((EsnekYapVarMi()) && (YapilandirilabilirStok(stokKodu))))
                {
                    lQuery = lQuery + " AND " + fDBNull + "(MAMYAPKOD," + fDBNullVal + ") = " + LBOMUtils.Trnk(YapKod);
                    checkEsnekYap = true;
                }

                lResult = ExecuteQuery(lQuery, false);
                if (lResult != null)
                    found = LBOMUtils.GetStringValue(lResult[0].GetValue("FOUND_RECETE"));
                else
                    found = "H";

                // Looks up the link between parent and child. The child's YapKod filters
                // HAMYAPKOD, and the parent's YapKod filters MAMYAPKOD when the parent stock is
                // configurable.
                lQuery = "SELECT INCKEYNO STOKURM_INCKEYNO, TBLSTOKURM.* FROM TBLSTOKURM WHERE HAM_KODU = " + LBOMUtils.Trnk(stokKodu) + " AND MAMUL_KODU = " + LBOMUtils.Trnk(parentKodu);

                if (checkEsnekYap)
                    lQuery = lQuery + " AND " + fDBNull + " (HAMYAPKOD," + fDBNullVal + ") = " + LBOMUtils.Trnk(YapKod);

                if ((EsnekYapVarMi()) && (YapilandirilabilirStok(parentKodu)))
                    lQuery = lQuery + " AND " + fDBNull + " (MAMYAPKOD," + fDBNullVal + ") = " + LBOMUtils.Trnk(parentYapKod);

                lResult = ExecuteQuery(lQuery, false);
                if (lResult != null)
                {
                    inckeyNo = LBOMUtils.StrToIntOrDefault(LBOMUtils.GetStringValue(lResult[0].GetValue("STOKURM_INCKEYNO")), 0);
                    // dbCumle collects exactly 18 comma-terminated values in URM_* column order,
                    // from MIKTARSABITLE to GEC_SON_DURUM, and InsertTaslak appends it verbatim.
                    dbCumle = LBOMUtils.Trnk(LBOMUtils.GetStringValue(lResult[0].GetValue("MIKTARSABITLE"))) + "," + //1
                            LBOMUtils.Trnk(LBOMUtils.GetStringValue(lResult[0].GetValue("STOK_MALIYET"))) + ",";//1

                    if (LBOMUtils.GetStringValue(lResult[0].GetValue("OPKODU")) == null)
                        dbCumle = dbCumle + "NULL,";
                    else
                        dbCumle = dbCumle + LBOMUtils.Trnk(LBOMUtils.GetStringValue(lResult[0].GetValue("OPKODU"))) + ",";

                    dbCumle = dbCumle +
                        LBOMUtils.FloatToDBStr(LBOMUtils.StrToDoubleOrDefault(LBOMUtils.GetStringValue(lResult[0].GetValue("F_YEDEK1")), 0)) + "," +
                        LBOMUtils.FloatToDBStr(LBOMUtils.StrToDoubleOrDefault(LBOMUtils.GetStringValue(lResult[0].GetValue("F_YEDEK2")), 0)) + ",";//2
                    
                    if (LBOMUtils.GetStringValue(lResult[0].GetValue("C_YEDEK2")) == null)
                        dbCumle = dbCumle + "NULL,";
                    else
                        dbCumle = dbCumle + LBOMUtils.Trnk(LBOMUtils.GetStringValue(lResult[0].GetValue("C_YEDEK2"))) + ",";
                       

                    dbCumle = dbCumle +
                        LBOMUtils.StrToIntOrDefault(LBOMUtils.GetStringValue(lResult[0].GetValue("ONCELIK")), 0) + "," +
                        LBOMUtils.FloatToDBStr(LBOMUtils.StrToDoubleOrDefault(LBOMUtils.GetStringValue(lResult[0].GetValue("PLANLAMA_ORANI")), 0)) + ",";//2

                    if (LBOMUtils.GetStringValue(lResult[0].GetValue("C_YEDEK1")) == null)
                        dbCumle = dbCumle + "NULL,";
                    else
                        dbCumle = dbCumle + LBOMUtils.Trnk(LBOMUtils.GetStringValue(lResult[0].GetValue("C_YEDEK1"))) + ",";
                    

                    dbCumle = dbCumle +
                        LBOMUtils.Trnk(LBOMUtils.GetStringValue(lResult[0].GetValue("ALTERNATIF_POLITIKASI_DAT"))) + "," +
                        LBOMUtils.Trnk(LBOMUtils.GetStringValue(lResult[0].GetValue("ALTERNATIF_POLITIKASI_ACF"))) + "," +
                        LBOMUtils.Trnk(LBOMUtils.GetStringValue(lResult[0].GetValue("ALTERNATIF_POLITIKASI_USK"))) + "," +
                        LBOMUtils.Trnk(LBOMUtils.GetStringValue(lResult[0].GetValue("ALTERNATIF_POLITIKASI_MRP"))) + ",";//4

                    // A zero date "00.00.0000" is stored as NULL instead of being copied.
                    if (LBOMUtils.GetStringValue(lResult[0].GetValue("GECERLILIK_TARIHI")) == "00.00.0000")
                        dbCumle = dbCumle + "NULL,";
                    else
                        dbCumle = dbCumle + LBOMUtils.Trnk(LBOMUtils.GetStringValue(lResult[0].GetValue("GECERLILIK_TARIHI"))) + ",";

                    dbCumle = dbCumle +
                            LBOMUtils.Trnk(LBOMUtils.GetStringValue(lResult[0].GetValue("SETNO"))) + "," + 
                            LBOMUtils.Trnk(LBOMUtils.GetStringValue(lResult[0].GetValue("GEC_SON_SETNO"))) + "," +
                            LBOMUtils.Trnk(LBOMUtils.GetStringValue(lResult[0].GetValue("GEC_SON_BILESEN"))) + "," +
                            LBOMUtils.Trnk(LBOMUtils.GetStringValue(lResult[0].GetValue("GEC_SON_DURUM"))) + ",";//4
                    st_Aciklama = LBOMUtils.GetStringValue(lResult[0].GetValue("ACIKLAMA"));
                }
                else
                {
                    // With no link row, dbCumle is left as the caller's empty string, so
                    // InsertTaslak falls back to its default URM_* values.
                    inckeyNo = 0;
                }
                if (found == "E")
                    return true;
                else
                    return false;
            }
            catch (Exception)
            {
                inckeyNo = 0;
                found = "H";
                throw;
            }
            finally
            {

            }
        }

        #region " Windows Form Designer generated code "

        /// <summary>
        /// Disposes designer-created components before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;
        /// <summary>
        /// Designer layout: a single fixed-position label on a 298 by 517 control.
        /// </summary>
        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(103, 254);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "NetOpenX";
            // 
            // DorlevelBomExtractorNetOpenX
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Name = "DorlevelBomExtractorNetOpenX";
            this.Size = new System.Drawing.Size(298, 517);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
