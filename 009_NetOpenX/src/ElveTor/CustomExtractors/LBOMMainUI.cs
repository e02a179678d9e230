/*
 * Hosts the bill-of-materials tree for a SolidWorks model and the edits made on it before it is
 * sent on through the extractor UI. The host first assigns MainSettingOptionList and then calls
 * DoAfterLoadMainUI, which stores fExtractorUI and rebuilds the settings panels; the buttons, the
 * tree events and StokKoduDoldur all reach the host through that field. Trees are built from
 * LBOMProduct objects by TepeMamOlustur and InternalAddNodes, and each TreeNode carries its
 * component in Tag. Every public SelectedNode* editor changes the component behind fSelectedNode,
 * which twNodes_MouseDown sets. The list of renamed codes is read when the control is built, is
 * updated by renames and is written back when the process exits.
 */
using ElveTor.CustomControls;
using LogoBOMExtractor.Interfaces;
using ElveTor.Models;
using ElveTor.Utils;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace ElveTor.CustomExtractors
{
  public partial class LBOMMainUI : UserControl
  {
    /// <summary>
    /// Assigned only in DoAfterLoadMainUI. The button handlers, progress calls, StokKoduDoldur and
    /// GetSldWorksAppHandle all call through it, so DoAfterLoadMainUI must run before the user can
    /// click anything.
    /// </summary>
    ILBOMBaseExtractorUI fExtractorUI;

    /// <summary>
    /// Backing field for SingleInstance. It stays null until that getter is first read.
    /// </summary>
    private static LBOMMainUI fInstance;

    /// <summary>
    /// Options supplied by the host. InitializeLBOMMainComponent loops over this list, so it must
    /// be assigned before DoAfterLoadMainUI runs.
    /// </summary>
    List<ILBOMSettingOption> fMainSettingOptionList;
    /// <summary>
    /// The node last clicked with the mouse. It may be null when the click landed on empty space,
    /// and every SelectedNode* editor checks for that first.
    /// </summary>
    TreeNode fSelectedNode;
    /// <summary>
    /// Maps an original code (EskiStokKodu) to its replacement (YeniStokKodu). The list object is
    /// created once and shared by reference with LBOMEditedStokKoduValuesForm.
    /// </summary>
    List<LBOMEditedStokKoduValue> fEditedStokKoduValues;

    /// <summary>
    /// Runs InitializeLanguage after InitializeComponent so that the resource strings replace the
    /// texts set by the designer.
    /// </summary>
    public LBOMMainUI()
    {
      InitializeComponent();
      InitializeLanguage();

      // Renamed-code mappings are loaded once here and written back when the process exits.
      fEditedStokKoduValues = new List<LBOMEditedStokKoduValue>();
      // Fills the list in place, so the reference passed to the edit form and to the exit handler
      // remains the same object for the life of the control.
      LBOMMainUIUtils.ReadAllEditedStokKoduValuesDataFromRegistry(fEditedStokKoduValues);
      // The lambda captures the field, not a copy of the list, so every mapping added or changed
      // before exit gets saved.
      AppDomain.CurrentDomain.ProcessExit += (s, e) => LBOMMainUIUtils.UpdateAllEditedStokKoduValuesDataToRegistry(fEditedStokKoduValues);
    }

    /// <summary>
    /// Lazily creates one shared control. Activator.CreateInstance runs the public constructor, so
    /// the first read also loads the saved mappings and registers the exit handler.
    /// </summary>
    public static LBOMMainUI SingleInstance
    {
      get 
      {
        if (fInstance == null)
          fInstance = Activator.CreateInstance(typeof(LBOMMainUI)) as LBOMMainUI;

        return fInstance;
      }
    }

    public List<ILBOMSettingOption> MainSettingOptionList
    {
      get { return fMainSettingOptionList; }
      set { fMainSettingOptionList = value; }
    }

    public List<LBOMEditedStokKoduValue> EditedStokKoduValues
    {
      get { return fEditedStokKoduValues; }
    }
    
    /// <summary>
    /// Setting this also enables the settings panel only while a node is selected. A null value
    /// disables pnlMove.
    /// </summary>
    public TreeNode SelectedNode
    {
      get { return fSelectedNode; }
      set 
      { 
        fSelectedNode = value;
        pnlMove.Enabled = fSelectedNode != null;
      }
    } 

    /// <summary>
    /// Replaces the designer texts with localized strings. mniChangeChildComponentStatus is left
    /// out here because twNodes_MouseUp sets its text each time the menu opens.
    /// </summary>
    private void InitializeLanguage()
    {
      btnGetBOM.Text = LBOMResourceHelper.GetString("BMGetBOMButton");
      btnSettings.Text = LBOMResourceHelper.GetString("BMSettingsButton");
      btnExtractBOM.Text = LBOMResourceHelper.GetString("BMExtractBOMButton");

      mniExpandAll.Text = LBOMResourceHelper.GetString("BMNodeExpandAllButton");
      mniCollapseAll.Text = LBOMResourceHelper.GetString("BMNodeCollapseAllButton");
      mniEditedStokKoduValues.Text = LBOMResourceHelper.GetString("BMNodeEditedStokKoduValuesButton");
    }

    /// <summary>
    /// Ana ekranda gösterilecek ayar panellerini tanimliyor
    /// </summary>
    private void InitializeLBOMMainComponent()
    {
      // Adds a panel only for options flagged ShowOnMainScreen. With Dock Top, BringToFront puts
      // each new panel at the front of the docking order, so it is placed below the ones added
      // earlier and the panels appear in list order from top to bottom.
      foreach (ILBOMSettingOption settingOption in fMainSettingOptionList)
      {
        if (settingOption.ShowOnMainScreen)
        {
          LBOMSettingOptionPanel pnlSettingOptionPanel = new LBOMSettingOptionPanel(settingOption);
          pnlSettingOptionPanel.AddSettiongOption(settingOption);
          pnlSettingOptionPanel.Dock = DockStyle.Top;

          pnlMove.Controls.Add(pnlSettingOptionPanel);
          pnlSettingOptionPanel.BringToFront();
        }
      }
    }

    /// <summary>
    /// Aktarma butonunu bekletir-acar
    /// </summary>
    private void ChangeExtractBOMButtonEnabled(Boolean pEnable)
    {
      btnExtractBOM.Enabled = pEnable;
    }

    /// <summary>
    /// Ana ekranda gösterilmek istenen ayarları belirler
    /// </summary>
    public void DoAfterLoadMainUI(ILBOMBaseExtractorUI pExtractorUI, TLoadUISource pLoadUISource)
    {
      // Hides the control while the panels are rebuilt, then shows it again once the rebuild is
      // done.
      Visible = false;
      fExtractorUI = pExtractorUI;

      // Clearing must come before InitializeLBOMMainComponent, or panels from the previous load
      // would stay next to the new ones.
      ClearMainUI(pLoadUISource);
      InitializeLBOMMainComponent();
      Visible = true;
    }

    private void ClearMainUI(TLoadUISource pLoadUISource)
    {
      pnlMove.Controls.Clear();

      // Only a load that comes from login clears the tree. Returning from the settings screen
      // keeps the loaded BOM and any edits made to it.
      if (pLoadUISource == TLoadUISource.lusLogin)
      {
        twNodes.Nodes.Clear();
      }
    }

    #region Event Methodlari

    #region Button EventHandler

    private void btnSettings_Click(object sender, EventArgs e)
    {
      // Passes lusMain as the source, so the settings screen knows it was opened from this screen.
      fExtractorUI.ChangeExtractorUI(TExtractorActiveUIType.eautSetting, TLoadUISource.lusMain);
    }

    private void btnGetBOM_Click(object sender, EventArgs e)
    {
      GetBOM();
    }

    /// <summary>
    /// pUseProgress is false when the BOM is reloaded after the edited-codes form closes, so no
    /// progress indicator is shown then.
    /// </summary>
    private void GetBOM(bool pUseProgress = true)
    {
      try
      {
        if (pUseProgress)
          fExtractorUI.StartProgress();

        btnGetBOM.Enabled = false;

        // The finally block runs even if this call throws, so the button is always enabled again
        // and any progress that was started is stopped.
        ReceteGetir();
      }
      finally
      {
        btnGetBOM.Enabled = true;

        if (pUseProgress)
          fExtractorUI.StopProgress();
      }
    }

    private void btnExtractBOM_Click(object sender, EventArgs e)
    {
      try
      {
        // The button is disabled while the export runs. The finally block enables it again and
        // stops the progress even when ExtractToERP throws.
        fExtractorUI.StartProgress();
        btnExtractBOM.Enabled = false;
        
        fExtractorUI.ExtractToERP(twNodes);
      }
      finally
      {
        btnExtractBOM.Enabled = true;
        
        fExtractorUI.StopProgress();
      }
    }
    #endregion

    #region Node Related Parts

    #region Mouse events
    private void twNodes_MouseDown(object sender, MouseEventArgs e)
    {
      try
      {
        LBOMLogHelper.WriteLog("Ürün ağacından bir bileşen seçiliyor", false);

        // GetNodeAt returns null when the click is not on a node. Through the property setter this
        // also disables pnlMove.
        SelectedNode = twNodes.GetNodeAt(e.X, e.Y);
        // Sends the clicked component's values to the settings UI. It does nothing when the click
        // hit no node.
        StokKoduDoldur();
        // Turns off in-place label editing, so renames go through the SelectedNode* editors rather
        // than by editing the node text.
        twNodes.LabelEdit = false;
      }
      catch (Exception ex)
      {
        LBOMLogHelper.WriteLog("Ürün ağacından bir bileşen seçilmesi sırasında hata:", ex.Message, false);
        
        // Rethrows as a new Exception that carries only the original message, after that message
        // has been logged.
        throw new Exception("Ürün ağacından bir bileşen seçilmesi sırasında hata:" + Environment.NewLine + ex.Message);
      }
      finally
      {
        LBOMLogHelper.WriteLog("Ürün ağacından bir bileşen seçildi", false);
      }
    }

    private void twNodes_MouseUp(object sender, MouseEventArgs e)
    {
      // Only the right button opens the menu. The toggle item starts hidden and is shown only for
      // nodes that qualify.
      if (e.Button == MouseButtons.Right)
      {
        contextMenuStripRightClick.Hide();
        mniChangeChildComponentStatus.Visible = false;

        // Also selects the node under the cursor, because SelectedNodeEnableDisable and
        // IsComponentEnable read twNodes.SelectedNode.
        twNodes.SelectedNode = twNodes.GetNodeAt(e.X, e.Y);
        if (twNodes.SelectedNode != null)
        {
          // The enable/disable item is offered only for nodes whose component has ParentNode set,
          // which InternalAddNodes gives to nodes that have children.
          if ((twNodes.SelectedNode.Tag as LBOMSemiComponent).ParentNode)
          {
            mniChangeChildComponentStatus.Visible = true;
            
            // The caption shows the action the click will perform. If the node is currently
            // enabled, it offers to disable the items below it.
            if (IsComponentEnable())
            {
              mniChangeChildComponentStatus.Text = LBOMResourceHelper.GetString("BMNodeEnableDisableButtonDisable");
            }
            else
            {
              mniChangeChildComponentStatus.Text = LBOMResourceHelper.GetString("BMNodeEnableDisableButtonEnable");
            }
          }
        }

        // Show menu on position
        contextMenuStripRightClick.Show(twNodes, e.Location);
      }
    }
    #endregion

    private void pnlMove_Click(object sender, EventArgs e)
    {
      // Shows a prompt to pick a component when the settings panel is disabled, that is, when
      // SelectedNode is null.
      if (!pnlMove.Enabled)
      {
        MessageBox.Show("Lütfen bir bileşen seçiniz!");
      }
    }

    private void mniChangeChildComponentStatus_Click(object sender, EventArgs e)
    {
      try
      {
        LBOMLogHelper.WriteLog("Alt bileşenlerin aktarılıp aktarılmayacağı bilgisi güncelleniyor", false);

        SelectedNodeEnableDisable();
      }
      catch (Exception ex)
      {
        LBOMLogHelper.WriteLog("Alt bileşenlerin aktarılıp aktarılmayacağı bilgisi güncellenmesi sırasında hata:", ex.Message, false);

        throw new Exception("Alt bileşenlerin aktarılıp aktarılmayacağı bilgisi güncellenmesi sırasında hata:" + Environment.NewLine + ex.Message);
      }
      finally
      {
        LBOMLogHelper.WriteLog("Alt bileşenlerin aktarılıp aktarılmayacağı bilgisi güncellendi", false);
      }
    }


    #endregion

    #endregion

    #region Logo Dökümanları için metotlar

    /// <summary>
    /// Empties the tree so no nodes remain from the closed document, then returns 0.
    /// </summary>
    private int OnDocClose(int DestroyType)
    {
      twNodes.Nodes.Clear();

      return 0;
    }

    #endregion

    /// <summary>
    /// Keyed on the original code. An existing entry is overwritten and a new one is appended only
    /// when no entry matches, so each original code has at most one entry. For example, renaming A
    /// to B and then A to C leaves a single entry mapping A to C.
    /// </summary>
    private void UpdateEditedStokKoduValue(string pOrgStokKodu, string pYeniStokKodu)
    { 
      LBOMEditedStokKoduValue lStokKodu = fEditedStokKoduValues.FirstOrDefault(x => x.EskiStokKodu == pOrgStokKodu);
      if (lStokKodu != null)
      {
        lStokKodu.YeniStokKodu = pYeniStokKodu;
      }
      else
      {
        lStokKodu = new LBOMEditedStokKoduValue(pOrgStokKodu, pYeniStokKodu);
        fEditedStokKoduValues.Add(lStokKodu);
      }
    }
    
    /// <summary>
    /// Returns the saved replacement or the input unchanged. Lookup takes only one step: with the
    /// entries A to B and B to C, a lookup of A returns B, not C.
    /// </summary>
    private string GetYeniStokKodu(string pEskiStokKodu)
    {
      LBOMEditedStokKoduValue lStokKodu = fEditedStokKoduValues.FirstOrDefault(x => x.EskiStokKodu == pEskiStokKodu);
      if (lStokKodu != null)
      {
        return lStokKodu.YeniStokKodu;
      }
      
      return pEskiStokKodu;
    }

    /// <summary>
    /// Tepe mamul ile birlikte root node a ağaç ekler.
    /// </summary>
    private void agacOlustur(SolidWorks.Interop.sldworks.ModelDoc2 swModel, LBOMProduct nm)
    {
      try
      {
        LBOMLogHelper.WriteLog(nm.StokKodu + " tepe mamulu için ürün ağacı oluşturma işlemi başlıyor", false);

        //Assembly veya tek birleşene sahip (donusturulecek) parcaları tepe mamul olarak alır
        if ((getFileExt(swModel) == ".SLDASM") || (LBOMMainUIUtils.HammaddeYarimamDonus && (getFileExt(swModel) == ".SLDPRT") && (nm.BilesenListesi.Count == 1)))
        {
          InternalAddNodes(TepeMamOlustur(nm), nm);
          twNodes.ExpandAll();
        }
        else
        {
          //Tek Parcali Yarimamuller icin tepe mamul ayarlar
          InternalAddNodes(TepeMamOlustur(nm), nm);
        }
      }
      catch (Exception ex)
      {
        LBOMLogHelper.WriteLog(nm.StokKodu + " tepe mamulu için ürün ağacı oluşturma işleminde hata:", ex.Message, false);
        
        throw new Exception("Ağaç oluşturma işleminde hata:" + Environment.NewLine + ex.Message);
      }

      finally
      {
        LBOMLogHelper.WriteLog(nm.StokKodu + " tepe mamulu için ürün ağacı oluşturma işlemi bitti", false);
      }
    }

    private TreeNode TepeMamOlustur(LBOMProduct pTepeMamul)
    {
      // Applies any saved rename before the node is keyed, so the root shows and is found under
      // the replacement code.
      pTepeMamul.StokKodu = GetYeniStokKodu(pTepeMamul.StokKodu);
      twNodes.ImageList = MainUIImageList;
      TreeNode rootNode;
      if (pTepeMamul.ParentNode)
      {
        // Image index 0 is used when ParentNode is set and index 1 otherwise, the same indexes
        // InternalAddNodes gives to nodes with and without children.
        rootNode = twNodes.Nodes.Add(pTepeMamul.StokKodu, pTepeMamul.StokKodu, 0);
      }
      else
      {
        rootNode = twNodes.Nodes.Add(pTepeMamul.StokKodu, pTepeMamul.StokKodu, 1);
      }
      rootNode.ForeColor = Color.Black;
      // The Text given to Nodes.Add is replaced here. The node key (Name) stays the code, while
      // the label follows the AgactaGosterilecekBilgi display mode.
      rootNode.Text = GetTreeNodeText(pTepeMamul);
      // Every later lookup reads the component back from Tag, so the Tag must be set on each node.
      rootNode.Tag = pTepeMamul;

      return rootNode;
    }

    /// <summary>
    /// Tepe mamul nesnesini olusturur. 
    /// </summary>
    /// <param name="TepeMam"> Parçanın revizyon altındaki adı. Revizyon yoksa dosya ismi </param>
    private LBOMProduct CreateProduct(string TepeMam, SolidWorks.Interop.sldworks.ModelDoc2 swModel, bool Asm, 
      string ConfigName, List<ILBOMSettingOption> pMainSettingOptionList, List<ILBOMSettingOption> pCustomPropertyMatchSettingOptionList,
      string pCustomPropertyNameStokKodu, string pCustomPropertyNameStokAdi, string pCustomPropertyNameYapKod, 
      string fCustomPropertyValueSldWOlcBr, string fCustomPropertyValueDorlevelOlcBr, 
      string pCustomPropertyNameBilAciklama, string pCustomPropertyNameOpNo)
    {
      string lStokKodu = "";
      string Aciklama = "";
      string lYapKod = "";
      twNodes.ImageList = MainUIImageList;

      // Each custom property name is looked up through the match options first, with an empty
      // default. The values are then read for ConfigName.
      lStokKodu = LBOMMainUIUtils.getCustomPropertiesValue(swModel, ConfigName, LBOMUtils.GetOptionValue(pCustomPropertyMatchSettingOptionList, pCustomPropertyNameStokKodu, ""));
      Aciklama = LBOMMainUIUtils.getCustomPropertiesValue(swModel, ConfigName, LBOMUtils.GetOptionValue(pCustomPropertyMatchSettingOptionList, pCustomPropertyNameStokAdi, ""));
      lYapKod = LBOMMainUIUtils.getCustomPropertiesValue(swModel, ConfigName, LBOMUtils.GetOptionValue(pCustomPropertyMatchSettingOptionList, pCustomPropertyNameYapKod, ""));

      // A non-empty code property overrides the name passed in, and that name then becomes both
      // the product's StokKodu and the fallback description.
      if (lStokKodu != "")
        TepeMam = lStokKodu;

      // When the description property is empty, the chosen name is shown instead.
      if (Aciklama == "")
        Aciklama = TepeMam;

      LBOMProduct nm = new LBOMProduct(pMainSettingOptionList, pCustomPropertyNameStokKodu,
          pCustomPropertyNameStokAdi, pCustomPropertyNameYapKod, fCustomPropertyValueSldWOlcBr,
          fCustomPropertyValueDorlevelOlcBr, pCustomPropertyNameBilAciklama,
          pCustomPropertyNameOpNo, TepeMam);

      // Asm sets ParentNode to true and Tip to "M". Otherwise ParentNode is false and Tip is "H",
      // matching how InternalAddNodes marks nodes with and without children.
      if (Asm) // tepe mamul varsa direk assemblynin adini ayarliyor
      {
        nm.ParentNode = true;
        nm.Tip = "M";
      }
      else
      {
        nm.ParentNode = false;
        nm.Tip = "H";
      }

      nm.Miktar = (double)1;
      nm.StokKodu = TepeMam;
      nm.StokAdi = Aciklama;
      nm.NetsiseGonder = true;
      nm.OlcuBrSw = 0;
      nm.OlcuBrNet = 0;
      // Mass, volume and surface area are stored per unit. olcuBrDegistir later multiplies them by
      // Adet and a factor to get Miktar.
      nm.BirimAgirlik = LBOMMainUIUtils.GetComponentMass(swModel, TMassType.mtMass);
      nm.BirimHacim = LBOMMainUIUtils.GetComponentMass(swModel, TMassType.mtVolume);
      nm.BirimYuzeyAlani = LBOMMainUIUtils.GetComponentMass(swModel, TMassType.mtSurfaceArea);
      nm.Adet = 1;
      nm.BilesenAciklamasi = "";
      nm.YapKod = lYapKod;

      return nm;
    }
    
    /// <summary>
    /// Tepe mamul için ürün ağacını oluşturur
    /// </summary>
    /// <param name="RootNode">Bileşenlerin ekleneceği ağaç düğümü</param>
    /// <param name="nab">Dosyadaki bilgiler ile initialize edilmiş semi component nesnesi</param>
    private void InternalAddNodes(TreeNode RootNode, LBOMSemiComponent nab)
    {
      // Walks the component list depth-first. Each child's whole subtree is built before that
      // child's image and flags are set.
      foreach (LBOMComponent nabf in nab.BilesenListesi)
      {
        TreeNode lTreeNode;

        // Rewrites the component's code through the saved rename mappings before it becomes the
        // node key, so every rebuild shows earlier renames.
        nabf.StokKodu = GetYeniStokKodu(nabf.StokKodu);
        lTreeNode = RootNode.Nodes.Add(nabf.StokKodu, nabf.StokKodu);
        lTreeNode.ForeColor = Color.Black;
        lTreeNode.Tag = nabf;
        
        lTreeNode.Text = GetTreeNodeText(nabf);
        
        // Any component with children is marked Tip "M", ParentNode true, image 0. Leaves get Tip
        // "H", ParentNode false, image 1. All nodes start enabled, with NetsiseGonder true and
        // black text.
        if ((nabf as LBOMSemiComponent).BilesenListesi.Count > 0)
        {
          InternalAddNodes(lTreeNode, nabf as LBOMSemiComponent);
          
          lTreeNode.ImageIndex = 0;
          lTreeNode.SelectedImageIndex = 0;
          (lTreeNode.Tag as LBOMSemiComponent).Tip = "M";
          (lTreeNode.Tag as LBOMSemiComponent).NetsiseGonder = true;
          (lTreeNode.Tag as LBOMSemiComponent).ParentNode = true;
        }
        else
        {
          lTreeNode.ImageIndex = 1;
          lTreeNode.SelectedImageIndex = 1;
          (lTreeNode.Tag as LBOMSemiComponent).Tip = "H";
          (lTreeNode.Tag as LBOMSemiComponent).NetsiseGonder = true;
          (lTreeNode.Tag as LBOMSemiComponent).ParentNode = false;
        }
      }
    }

    private String GetTreeNodeText(LBOMComponent bilesen)
    {
      // Builds the node label from the display mode. For example, with StokKodu "A1", YapKod "X"
      // and StokAdi "Bolt", mode 0 gives "A1 [ X ]", mode 1 gives "Bolt", mode 2 gives "A1 [ X ] -
      // Bolt", and any other mode gives "A1".
      switch (LBOMMainUIUtils.AgactaGosterilecekBilgi)
      {
        case 0:
          if (bilesen.YapKod != "")
            return bilesen.StokKodu + " [ " + bilesen.YapKod + " ]";
          else
            return bilesen.StokKodu;
        case 1:
          return bilesen.StokAdi;
        case 2:
          // In mode 2, each missing part is left out along with its separator. With no YapKod and
          // no StokAdi, the label is just the code.
          if (bilesen.YapKod != "")
          {
            if (bilesen.StokAdi != "")
              return bilesen.StokKodu + " [ " + bilesen.YapKod + " ]" + " - " + bilesen.StokAdi;
            else
              return bilesen.StokKodu + " [ " + bilesen.YapKod + " ]";
          }
          else
          {
            if (bilesen.StokAdi != "")
              return bilesen.StokKodu + " - " + bilesen.StokAdi;
            else
              return bilesen.StokKodu;
          }
        default:
          return bilesen.StokKodu;
      }
    }

    /// <summary>
    /// Parça için malzeme ekler.
    /// </summary>
    private void addMaterialForPart(LBOMProduct nm, SolidWorks.Interop.sldworks.ModelDoc2 swModel,
      string ConfigName, List<ILBOMSettingOption> pMainSettingOptionList, string pCustomPropertyNameStokKodu, string pCustomPropertyNameStokAdi, 
      string pCustomPropertyNameYapKod, string pCustomPropertyNameSldWOlcBr, 
      string pCustomPropertyNameERPOlcBr, string pCustomPropertyNameBilAciklama, string pCustomPropertyNameMalzemeKodu,
      string pCustomPropertyNameOpNo)
    {
        // Acts only on a part that has no components yet, and only when HammaddeYarimamDonus is
        // on. Otherwise the product is left unchanged.
        if (nm.BilesenListesi.Count == 0)
        {
          if (LBOMMainUIUtils.HammaddeYarimamDonus)
          {
            string mName;
            // A material code from the custom property takes precedence. The model's material name
            // is used only when that property is empty, and nothing is added if both are empty.
            mName = LBOMMainUIUtils.getCustomPropertiesValue(swModel, ConfigName, pCustomPropertyNameMalzemeKodu);

            if (mName == "")
              mName = LBOMMainUIUtils.getMaterialName(swModel, ConfigName);

            if (mName != "")
            {
              double BirimAgirlik = LBOMMainUIUtils.GetComponentMass(swModel, TMassType.mtMass);
              double BirimHacim = LBOMMainUIUtils.GetComponentMass(swModel, TMassType.mtVolume);
              double BirimYuzeyAlani = LBOMMainUIUtils.GetComponentMass(swModel, TMassType.mtSurfaceArea);
              // The material becomes a single intermediate component with quantity 1, using the
              // part's own mass, volume and surface area, which gives the part one child in the
              // tree.
              LBOMSemiComponent ara_bilesen = LBOMMainUIUtils.createAraBilesen(mName, mName, 1, nm, 1, nm.ReceteID, "1", 0, 0,
                BirimAgirlik, BirimHacim, BirimYuzeyAlani, 1, "", "", pMainSettingOptionList, pCustomPropertyNameStokKodu, pCustomPropertyNameStokAdi, pCustomPropertyNameYapKod,
                pCustomPropertyNameSldWOlcBr, pCustomPropertyNameERPOlcBr, pCustomPropertyNameBilAciklama, pCustomPropertyNameOpNo);

              nm.BilesenListesi.Add(ara_bilesen);
            }
          }
      }
    }

    #region Doküman Manülpasyon Fonksiyonlari

    /// <summary>
    /// Tepe mamul ismini, configurasyon isminde dondurur.
    /// </summary>
    private String getTepeMam(SolidWorks.Interop.sldworks.ModelDoc2 swModel, ref SolidWorks.Interop.sldworks.Configuration swConfig, ref string ConfigName)
    {
      try 
      {
        LBOMLogHelper.WriteLog("Tepe mamul bulma işlemi başlıyor", false);

        // These are the defaults: ConfigName is "Default" and the name is the model name. Both are
        // kept when there is no active configuration.
        ConfigName = "Default";
        String TepeMam = LBOMMainUIUtils.getModelName(swModel);
        
        swConfig = (SolidWorks.Interop.sldworks.Configuration)(swModel.GetActiveConfiguration());
        
        if (swConfig != null)
        {
          ConfigName = swConfig.Name;
          // The comparison ignores case through ToUpper. A configuration called default or
          // varsayilan falls back to the model name, while any other configuration name becomes
          // the product name.
          if ((swConfig.Name.ToUpper() == "DEFAULT") || (swConfig.Name.ToUpper() == "VARSAYILAN"))
            TepeMam = LBOMMainUIUtils.getModelName(swModel);
          else
            TepeMam = ConfigName;
        }

        return TepeMam;
      }
      catch (Exception ex)
      {
        LBOMLogHelper.WriteLog("Tepe mamul bulma işleminde hata:", ex.Message, false);

        // Any failure is logged with its message and then reported only as an invalid
        // configuration.
        throw new Exception("Geçersiz konfigürasyon!");
      }
      finally
      {
        LBOMLogHelper.WriteLog("Tepe mamul bulma işlemi bitti", false);
      }
    }

    #endregion

    #region Dosya Durumlari

    private String getFileExt(SolidWorks.Interop.sldworks.ModelDoc2 swModel)
    {
      // Takes the last seven characters of the path in upper case, enough for ".SLDASM" or
      // ".SLDPRT". A path shorter than seven characters makes Substring throw
      // ArgumentOutOfRangeException.
      return swModel.GetPathName().Substring(swModel.GetPathName().Length - 7).ToUpper();
    }

    #endregion
    #region Tree Node İşlemleri Fonksiyonları
    private void StokKoduDoldur()
    {
      // Nodes with blank text are skipped as well as a null selection.
      if (fSelectedNode != null && fSelectedNode.Text.Trim() != "")
      {
        LBOMSemiComponent tmpBilesen = fSelectedNode.Tag as LBOMSemiComponent;

        fExtractorUI.ExtractorSettingUI.UpdateMainUIComponentsValues(tmpBilesen);
      }
    }

    public void SelectedNodeStokKoduDegistir(TreeNodeCollection nodesCollection, String Yeni_Stok_Kodu)
    {
      if (fSelectedNode != null && fSelectedNode.Text.Trim() != "")
      {
        LBOMSemiComponent tmpBilesen = fSelectedNode.Tag as LBOMSemiComponent;
        
        // Does nothing when the code is unchanged. Otherwise the unit is looked up for the new
        // code and shown in the UI before the node is renamed.
        if (tmpBilesen.StokKodu != Yeni_Stok_Kodu)
        {
          // Net Olçü birimini stok kodunundan bul
          tmpBilesen.OlcuBr = fExtractorUI.ExtractorSettingUI.GetDorlevelOlcuBrCs(Yeni_Stok_Kodu);
          // Arayüzde göster
          fExtractorUI.ExtractorSettingUI.UpdateOlcuBrTitles(tmpBilesen, null);

          
          // Keyed on OrgStokKodu, not the current StokKodu, so renaming the same component again
          // overwrites one entry instead of chaining several.
          UpdateEditedStokKoduValue(tmpBilesen.OrgStokKodu, Yeni_Stok_Kodu);

          tmpBilesen.StokKodu = Yeni_Stok_Kodu;
          // Updates the node key along with the label, so key lookups on the tree find the new
          // code.
          fSelectedNode.Name = Yeni_Stok_Kodu;
          
          fSelectedNode.Text = GetTreeNodeText(tmpBilesen);
        }
      }
    }

    public void SelectedNodeYapKoduDegistir(TreeNodeCollection nodesCollection, String Yeni_Yap_Kodu)
    {
      if (fSelectedNode != null && fSelectedNode.Text.Trim() != "")
      {
        LBOMSemiComponent tmpBilesen = fSelectedNode.Tag as LBOMSemiComponent;
        tmpBilesen.YapKod = Yeni_Yap_Kodu;
        fSelectedNode.Text = GetTreeNodeText(tmpBilesen);
      }
    }

    public Double SelectedNodeOlcuBrDegistir(TreeNodeCollection nodesCollection, int pSelectedIndex, Boolean pForSw)
    {
      if (fSelectedNode != null && fSelectedNode.Text.Trim() != "")
      {
        LBOMSemiComponent tmpBilesen = fSelectedNode.Tag as LBOMSemiComponent;
        if (nodesCollection == null)
          nodesCollection = twNodes.Nodes;

        // Recomputes Miktar for the chosen unit index and returns it for the caller to display.
        // Without a usable selection it returns 0.
        olcuBrDegistir(tmpBilesen, pSelectedIndex, pForSw);
        
        return tmpBilesen.Miktar;
      }
      else
        return (double)(0);
    }

    public void SelectedNodeStokAdiDegistir(TreeNodeCollection nodesCollection, String pYeniAciklama)
    {
      if (fSelectedNode != null && fSelectedNode.Text.Trim() != "")
      {
        LBOMSemiComponent tmpBilesen = fSelectedNode.Tag as LBOMSemiComponent;
        tmpBilesen.StokAdi = pYeniAciklama;
        
        fSelectedNode.Text = GetTreeNodeText(tmpBilesen);
      }
    }

    public void SelectedNodeBilesenAciklamaDegistir(TreeNodeCollection nodesCollection, String pYeniAciklama)
    {
      if (fSelectedNode != null && fSelectedNode.Text.Trim() != "")
      {
        LBOMSemiComponent tmpBilesen = fSelectedNode.Tag as LBOMSemiComponent;
        tmpBilesen.BilesenAciklamasi = pYeniAciklama;
      }
    }

    public String SelectedNodeOpNoDegistir(TreeNodeCollection nodesCollection, String pYeniOpNo)
    {
      Boolean lOpNoKullanilabilir = true;

      if (fSelectedNode != null && fSelectedNode.Text.Trim() != "")
      {
        LBOMSemiComponent tmpBilesen = fSelectedNode.Tag as LBOMSemiComponent;
      
        // Only siblings under the same UstBilesen are checked. A component with no UstBilesen
        // accepts any value.
        if (tmpBilesen.UstBilesen != null)
        { 
          foreach(LBOMComponent lBilesen in tmpBilesen.UstBilesen.BilesenListesi)
          {
            if (lBilesen != tmpBilesen)
            {
              // On a clash, the message names the sibling that holds the number, and the
              // component's stored option value is returned so the caller can restore it. A return
              // of "" means the new number was accepted.
              if (lBilesen.OpNo == pYeniOpNo)
              {
                lOpNoKullanilabilir = false;

                MessageBox.Show("Girilen Sıra No değeri başka bir bileşen için kullanılıyor." + Environment.NewLine + "Sıra No : " + lBilesen.OpNo + " - " + lBilesen.StokKodu);

                return tmpBilesen.SettingOptions[tmpBilesen.CustomPropertyNameOpNo];
              }
            }            
          }
        }

        if (lOpNoKullanilabilir)
          tmpBilesen.OpNo = pYeniOpNo;
      }

      return "";
    }


    private void olcuBrDegistir(LBOMSemiComponent tmpBilesen, int olcuBr, Boolean swOlcusu)
    {
      try
      {
        // With swOlcusu set, Miktar is computed from the per-unit value × Adet × a factor and
        // copied to MiktarSw. For example, BirimAgirlik 0.5 with Adet 4 gives 2000 in case 1, and
        // BirimHacim 0.002 with Adet 3 gives 6000 in case 4. Otherwise MiktarSw is converted
        // through DorlevelMikCevir.
        switch (olcuBr)
        {
          // Adet
          case 0:
            if (swOlcusu)
            {
              tmpBilesen.OlcuBrSw = 0;
              tmpBilesen.Miktar = tmpBilesen.Adet;
              tmpBilesen.MiktarSw = tmpBilesen.Miktar;
            }
            else
            {
              tmpBilesen.OlcuBrNet = 0;
              // The ERP branches always start from MiktarSw, so the SolidWorks-side unit has to be
              // chosen first for this conversion to start from a computed quantity.
              tmpBilesen.Miktar = DorlevelMikCevir(tmpBilesen.MiktarSw, olcuBr, tmpBilesen.OlcuBr);
            }
            break;
          // Kg
          case 1:
            if (swOlcusu)
            {
              tmpBilesen.OlcuBrSw = 1;
              tmpBilesen.Miktar = tmpBilesen.BirimAgirlik * tmpBilesen.Adet * 1000;
              tmpBilesen.MiktarSw = tmpBilesen.Miktar;
            }
            else
            {
              tmpBilesen.OlcuBrNet = 1;
              tmpBilesen.Miktar = DorlevelMikCevir(tmpBilesen.MiktarSw, olcuBr, tmpBilesen.OlcuBr);
            }
            break;
          // Gr
          case 2:
            if (swOlcusu)
            {
              tmpBilesen.OlcuBrSw = 2;
              tmpBilesen.Miktar = tmpBilesen.BirimAgirlik * tmpBilesen.Adet;
              tmpBilesen.MiktarSw = tmpBilesen.Miktar;
            }
            else
            {
              tmpBilesen.OlcuBrNet = 2;
              tmpBilesen.Miktar = DorlevelMikCevir(tmpBilesen.MiktarSw, olcuBr, tmpBilesen.OlcuBr);
            }
            break;
          // Metreku
          case 3:
            if (swOlcusu)
            {
              tmpBilesen.OlcuBrSw = 3;
              tmpBilesen.Miktar = tmpBilesen.BirimHacim * tmpBilesen.Adet * 1000000000;
              tmpBilesen.MiktarSw = tmpBilesen.Miktar;
            }
            else
            {
              tmpBilesen.OlcuBrNet = 3;
              tmpBilesen.Miktar = DorlevelMikCevir(tmpBilesen.MiktarSw, olcuBr, tmpBilesen.OlcuBr);
            }
            break;
          // Cm3
          case 4:
            if (swOlcusu)
            {
              tmpBilesen.OlcuBrSw = 4;
              tmpBilesen.Miktar = tmpBilesen.BirimHacim * tmpBilesen.Adet * 1000000;
              tmpBilesen.MiktarSw = tmpBilesen.Miktar;
            }
            else
            {
              tmpBilesen.OlcuBrNet = 4;
              tmpBilesen.Miktar = DorlevelMikCevir(tmpBilesen.MiktarSw, olcuBr, tmpBilesen.OlcuBr);
            }
            break;
          // mmm3
          case 5:
            if (swOlcusu)
            {
              tmpBilesen.OlcuBrSw = 4;
              tmpBilesen.Miktar = tmpBilesen.BirimHacim * tmpBilesen.Adet;
              tmpBilesen.MiktarSw = tmpBilesen.Miktar;
            }
            else
            {
              tmpBilesen.OlcuBrNet = 4;
              tmpBilesen.Miktar = DorlevelMikCevir(tmpBilesen.MiktarSw, olcuBr, tmpBilesen.OlcuBr);
            }
            break;
          // M2
          case 6:
            if (swOlcusu)
            {
              tmpBilesen.OlcuBrSw = 3;
              tmpBilesen.Miktar = tmpBilesen.BirimYuzeyAlani * tmpBilesen.Adet * 1000000;
              tmpBilesen.MiktarSw = tmpBilesen.Miktar;
            }
            else
            {
              tmpBilesen.OlcuBrNet = 3;
              tmpBilesen.Miktar = DorlevelMikCevir(tmpBilesen.MiktarSw, olcuBr, tmpBilesen.OlcuBr);
            }
            break;
          // Dm2
          case 7:
            if (swOlcusu)
            {
              tmpBilesen.OlcuBrSw = 4;
              tmpBilesen.Miktar = tmpBilesen.BirimYuzeyAlani * tmpBilesen.Adet * 10000d;
              tmpBilesen.MiktarSw = tmpBilesen.Miktar;
            }
            else
            {
              tmpBilesen.OlcuBrNet = 4;
              tmpBilesen.Miktar = DorlevelMikCevir(tmpBilesen.MiktarSw, olcuBr, tmpBilesen.OlcuBr);
            }
            break;
          // M2mm
          case 8:
            if (swOlcusu)
            {
              tmpBilesen.OlcuBrSw = 4;
              tmpBilesen.Miktar = tmpBilesen.BirimYuzeyAlani * tmpBilesen.Adet;
              tmpBilesen.MiktarSw = tmpBilesen.Miktar;
            }
            else
            {
              tmpBilesen.OlcuBrNet = 4;
              tmpBilesen.Miktar = DorlevelMikCevir(tmpBilesen.MiktarSw, olcuBr, tmpBilesen.OlcuBr);
            }
            break;
        }
      }
      catch (Exception)
      {
      }
    }

    /// <summary>
    /// SW' deki(swMik) miktarı olçu birimi katsayılarına göre cevirir.
    /// </summary>
    private double DorlevelMikCevir(double swMik, int olcuBr, LBOMUnitOfMeas Olcu)
    {
      // Only indexes 1 and 2 scale the quantity, by payda/pay from the unit record. For example,
      // swMik 10 with payda_1 2 and pay_1 1 gives 20. Index 0, any other index, or a null unit
      // returns swMik unchanged.
      if (Olcu != null)
      {
        switch (olcuBr)
        {
          // Adet
          case 0:
            return swMik;
          case 1:
            return swMik * (Olcu.payda_1 / Olcu.pay_1);
          case 2:
            return swMik * (Olcu.payda2 / Olcu.pay2);
          default:
            return swMik;
        }
      }
      return swMik;
    }

    private void SelectedNodeEnableDisable()
    {
      if (twNodes.SelectedNode != null)
      {
        // Toggles the node: an enabled node has its subtree disabled, and any other node has it
        // enabled.
        if(IsComponentEnable())
          DisableSubBilesen(twNodes.SelectedNode.Nodes);
        else
          EnableSubBilesen(twNodes.SelectedNode.Nodes);
      }
    }

    private Boolean IsComponentEnable()
    {
      if (twNodes.SelectedNode != null)
      {
        // A node counts as enabled only when its Tip is "M", ParentNode is set and its text is
        // black. DisableComponent paints disabled nodes gray, which this check reads.
        if ((twNodes.SelectedNode.Tag as LBOMSemiComponent).Tip == "M" && (twNodes.SelectedNode.Tag as LBOMSemiComponent).ParentNode && twNodes.SelectedNode.ForeColor == Color.Black)
          return true;
        else if ((twNodes.SelectedNode.Tag as LBOMSemiComponent).Tip == "H" && (twNodes.SelectedNode.Tag as LBOMSemiComponent).ParentNode || (twNodes.SelectedNode.Tag as LBOMSemiComponent).ParentNode && twNodes.SelectedNode.ForeColor == Color.Gray)
          return false;
      }

      return false;
    }

    private void EnableParentNodes(TreeNode selectedNode)
    {
      // Walks up to the root, marking each ancestor Tip "M", black, image 0 and NetsiseGonder
      // true, so a changed node is never left under a disabled ancestor.
      while (selectedNode.Parent != null)
      {
        selectedNode = selectedNode.Parent;
        (selectedNode.Tag as LBOMSemiComponent).Tip = "M";
        selectedNode.ImageIndex = 0;
        selectedNode.SelectedImageIndex = 0;
        selectedNode.ForeColor = Color.Black;
        (selectedNode.Tag as LBOMSemiComponent).NetsiseGonder = true;
      }
    }

    /// <summary>
    /// Mam decides both the Tip and the image: "M" gives image 0, any other value gives image 1.
    /// </summary>
    private void EnableComponent(TreeNode Component, String Mam)
    {
      if (Mam == "M")
      {
        Component.ImageIndex = 0;
        Component.SelectedImageIndex = 0;
      }
      else
      {
        Component.ImageIndex = 1;
        Component.SelectedImageIndex = 1;
      }

      (Component.Tag as LBOMSemiComponent).Tip = Mam;
      Component.ForeColor = Color.Black;
      (Component.Tag as LBOMSemiComponent).NetsiseGonder = true;
    }

    private void DisableComponent(TreeNode Component)
    {
      (Component.Tag as LBOMSemiComponent).NetsiseGonder = false;
      // The gray color is the flag IsComponentEnable tests, and image 2 is the grayed part icon.
      Component.ForeColor = Color.Gray;
      Component.ImageIndex = 2;
      Component.SelectedImageIndex = 2;
    }

    private void DisableSubBilesen(TreeNodeCollection nodes)
    {
      // The selected node itself stays sendable with Tip "H" and its ancestors are enabled. Every
      // node below it is then grayed out and has NetsiseGonder set to false.
      if((twNodes.SelectedNode.Tag as LBOMSemiComponent).ParentNode)
      {
        EnableComponent(twNodes.SelectedNode, "H");
        EnableParentNodes(twNodes.SelectedNode);

        TreeNode tmpNode = new TreeNode();

        foreach (TreeNode _s in nodes)
        {
          DisableComponent(_s);
          
          if (_s.Nodes.Count > 0)
          {
            // Disables grandchildren directly and recurses into deeper levels. For example, with a
            // selected node A, child B, grandchild C and great-grandchild D, B and C are disabled
            // here and the recursive call disables D.
            for (int _c = 0; _c < _s.Nodes.Count; _c++)
            {
              tmpNode = _s.Nodes[_c];
              DisableComponent(tmpNode);

              if (tmpNode.Nodes.Count > 0)
              {
                DisableSubBilesen(tmpNode.Nodes);
              }
            }
          }
        }
      }
    }

    private void EnableSubBilesen(TreeNodeCollection nodes)
    {
      // Makes the selected node Tip "M" again and then enables every descendant. Each descendant
      // is first set to "H" and then to "M" if it has children of its own.
      if ((twNodes.SelectedNode.Tag as LBOMSemiComponent).ParentNode)
      {
        EnableComponent(twNodes.SelectedNode, "M");
        EnableParentNodes(twNodes.SelectedNode);

        TreeNode tmpNode = new TreeNode();

        foreach (TreeNode _s in nodes)
        {
          EnableComponent(_s, "H");

          if (_s.Nodes.Count > 0)
          {
            EnableComponent(_s, "M");

            for (int _c = 0; _c < _s.Nodes.Count; _c++)
            {
              tmpNode = _s.Nodes[_c];
              EnableComponent(tmpNode, "H");

              if (tmpNode.Nodes.Count > 0)
              {
                EnableComponent(tmpNode, "M");
                EnableSubBilesen(tmpNode.Nodes);
              }
            }
          }
        }
      }
    }

    private void mniExpandAll_Click(object sender, EventArgs e)
    {
      twNodes.ExpandAll();
    }

    private void mniCollapseAll_Click(object sender, EventArgs e)
    {
      twNodes.CollapseAll();
    }

    #endregion

    /// <summary>
    /// Win32 SetParent from user32, used only when the runtime is not Mono.
    /// </summary>
    [DllImport("user32.dll", SetLastError = true)]
    static extern IntPtr SetParent(IntPtr hWndChild, IntPtr hWndNewParent);
    
    private IntPtr GetSldWorksAppHandle()
    {
      IntPtr lSldWorksMainHandle = IntPtr.Zero;

      // Scans running processes for the PID reported by the SolidWorks application and returns its
      // main window handle, or IntPtr.Zero if none matches.
      foreach (Process process in Process.GetProcesses())
      {
        if (process.Id == fExtractorUI.SolidWorksApplication.GetProcessID())
        {
          lSldWorksMainHandle = process.MainWindowHandle;
          break;
        }
      }

      return lSldWorksMainHandle;
    }
    
    private void mniEditedStokKoduValues_Click(object sender, EventArgs e)
    {
      try
      {
        // The form receives the live mapping list, so changes made in it act directly on the list
        // saved at process exit.
        LBOMEditedStokKoduValuesForm lEditedStokKoduValuesForm = new LBOMEditedStokKoduValuesForm(fEditedStokKoduValues);
        lEditedStokKoduValuesForm.FormClosed += EditedStokKoduValuesForm_FormClosed;

        // user32 is there only on Windows; under Mono the CAD window (this process's form) owns the list.
        if (Type.GetType("Mono.Runtime") == null)
          SetParent(lEditedStokKoduValuesForm.Handle, GetSldWorksAppHandle());
        else
          lEditedStokKoduValuesForm.Owner = FindForm();

        lEditedStokKoduValuesForm.Show();
      }
      catch (Exception ex)
      {
        LBOMLogHelper.WriteLog("Değiştirilmiş stokların listelenmesi işleminde hata:", ex.Message, false);

        throw new Exception("Değiştirilmiş stokların listelenmesi işleminde hata" + Environment.NewLine + ex.Message);
      }
      finally
      {
        LBOMLogHelper.WriteLog("Değiştirilmiş stokların listelenmesi işlemi bitti", false);
      }
    }

    private void EditedStokKoduValuesForm_FormClosed(object sender, FormClosedEventArgs e)
    {
      // Reloads the BOM only when the form reports an edit, without the progress indicator, so the
      // tree picks up the changed mappings through GetYeniStokKodu.
      if ((sender as LBOMEditedStokKoduValuesForm).Edited)
        GetBOM(false);
    }
  }
}
