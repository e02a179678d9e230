/*
 * Walks a SolidWorks tree control from a chosen top node and builds a nested bill of materials.
 * traverse_node starts the walk over the top node's children, and IntervalTraverse_node recurses
 * through components and through feature folders that hold components. Each accepted component
 * becomes a semi-component carrying its mass, volume, area and configuration-specific custom
 * property values; a repeated stock code and YapKod pair is counted on the existing entry instead
 * of being added again. Childless parts can gain a raw-material child when the static
 * HammaddeYarimamDonus flag is set. The helper readers log each step and return a default value
 * when SolidWorks throws. Two files beside the add-in store BinaryWriter strings joined with
 * "#~#": a list of old and new stock codes, and LBOMRegistryHelper's key/value map, which is
 * loaded on the class's first use and written back at process exit.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using LogoBOMExtractor.Interfaces;
using ElveTor.Models;

using Microsoft.Win32;

using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

using System.Reflection;
namespace ElveTor.Utils
{
    /// <summary>
    /// UI class ile ilgili bazı işlemler ve hesaplamalar burada yapılıyor
    /// </summary>
    public static class LBOMMainUIUtils
    {
        /// <summary>
        /// Read by IntervalTraverse_node: when true, a component whose Visible value is
        /// swComponentHidden and whose IsHidden(false) returns true is taken as well as visible
        /// ones.
        /// </summary>
        public static Boolean GizliBilesenGoster = false; //LoadData metodunu etkiliyor
        /// <summary>
        /// Read by addDummyNode: a raw-material child is created only while this is true.
        /// </summary>
        public static Boolean HammaddeYarimamDonus = false;//LoadData metodunu etkiliyor
        public static int AgactaGosterilecekBilgi = 0;//AgacUIHelper UpdateData metodunu etkilyor
        /// <summary>
        /// Model ağacındaki bileşenleri dolaşıp ara bileşen listesine kayıt atıyor
        /// </summary>
        private static void IntervalTraverse_node(LBOMSemiComponent nab, TreeControlItem node, ref int i, int UstID,
                                            List<ILBOMSettingOption> pMainSettingOptionList, List<ILBOMSettingOption> pCustomPropertyMatchSettingOptionList,
                                            String pCustomPropertyNameStokKodu, String pCustomPropertyNameStokAdi, String pCustomPropertyNameYapKod,
                                            String pCustomPropertyNameSldWOlcBr, String pCustomPropertyNameERPOlcBr, String pCustomPropertyNameBilAciklama, 
                                            String pCustomPropertyNameMalzemeKodu, String pCustomPropertyNameOpNo)
        {
            // Stays null unless this node is a component with a loaded model that passes the
            // visibility test and is not merged into an existing entry; the child walk and the
            // material child both depend on it being set.
            LBOMSemiComponent semiBilesen = null;
            long child_type = node.ObjectType;
            Object child_object = node.Object;

            // These stay 0 for skipped components and for feature nodes, which never use them.
            double miktar = 0, VolumeValue = 0, AreaValue = 0;
            String StokKodu, StokAdi, YapKod, BilAciklama, OpNo;
            StokKodu = StokAdi = YapKod = BilAciklama = OpNo = "";

            // A node without a backing object is skipped together with its whole subtree.
            if (child_object == null)
                return;

            // Only component and feature nodes are handled; any other node type, and everything
            // below it, is ignored.
            if (child_type == (long)swTreeControlItemType_e.swTreeControlItemType_Component)   //Component = 2
            {
                Component2 component2 = (Component2)child_object;

                // Custom properties and the material are read for this configuration, so two
                // instances of one part in different configurations can yield different stock
                // codes.
                String ConfigName = component2.ReferencedConfiguration;
                // When no model document comes back, the component gets no entry and, because
                // semiBilesen stays null, its children are not visited either.
                ModelDoc2 component_modelDoc = (ModelDoc2)component2.GetModelDoc2();
                String modelName = getModelName(component_modelDoc);

                // A component is taken when it is visible, or, with GizliBilesenGoster on, when it
                // is marked hidden and IsHidden(false) confirms it.
                if (component_modelDoc != null && (component2.Visible == (int)swComponentVisibilityOptions_e.swComponentVisible ||
                                                    (GizliBilesenGoster == true && component2.Visible == (int)swComponentVisibilityOptions_e.swComponentHidden && component2.IsHidden(false))))
                {
                    // Each call reads the mass properties again and takes a different element; a
                    // failed read gives 0 rather than an exception.
                    miktar = GetComponentMass(component_modelDoc, TMassType.mtMass);
                    VolumeValue = GetComponentMass(component_modelDoc, TMassType.mtVolume);
                    AreaValue = GetComponentMass(component_modelDoc, TMassType.mtSurfaceArea);

                    // The settings list maps each logical field to the property name to read; an
                    // empty mapping makes getCustomPropertiesValue return "" without touching the
                    // model.
                    StokKodu = getCustomPropertiesValue(component_modelDoc, ConfigName, LBOMUtils.GetOptionValue(pCustomPropertyMatchSettingOptionList, pCustomPropertyNameStokKodu, ""));
                    StokAdi = getCustomPropertiesValue(component_modelDoc, ConfigName, LBOMUtils.GetOptionValue(pCustomPropertyMatchSettingOptionList, pCustomPropertyNameStokAdi, ""));
                    YapKod = getCustomPropertiesValue(component_modelDoc, ConfigName, LBOMUtils.GetOptionValue(pCustomPropertyMatchSettingOptionList, pCustomPropertyNameYapKod, ""));
                    BilAciklama = getCustomPropertiesValue(component_modelDoc, ConfigName, LBOMUtils.GetOptionValue(pCustomPropertyMatchSettingOptionList, pCustomPropertyNameBilAciklama, ""));
                    OpNo = getCustomPropertiesValue(component_modelDoc, ConfigName, LBOMUtils.GetOptionValue(pCustomPropertyMatchSettingOptionList, pCustomPropertyNameOpNo, ""));

                    // Stock code priority: the mapped property, then the configuration name unless
                    // it is DEFAULT or VARSAYILAN in any case, then the model title without
                    // extension. Example: property empty, configuration "Default", title
                    // "Bracket.SLDPRT" gives "Bracket"; configuration "Long" would give "Long".
                    string hierarchyStokKodu = "";
                    if (StokKodu != "") hierarchyStokKodu = StokKodu;
                    else if (ConfigName != "" && ConfigName.ToUpper() != "DEFAULT" && ConfigName.ToUpper() != "VARSAYILAN") hierarchyStokKodu = ConfigName;
                    else hierarchyStokKodu = modelName;

                    // If no property is mapped for the stock name, the name repeats the stock
                    // code; if one is mapped, its value is used even when it came back empty.
                    string hierarchyStokName = LBOMUtils.GetOptionValue(pCustomPropertyMatchSettingOptionList, pCustomPropertyNameStokAdi, "") == "" ? hierarchyStokKodu : StokAdi;
                    // Without an operation number the entry's position in the parent list is used:
                    // a parent already holding 2 entries gives "3", which createAraBilesen pads to
                    // "0003".
                    if (OpNo == "")
                        OpNo = (nab.BilesenListesi.Count() + 1).ToString();
                    // The entry is built before the duplicate check so its final StokKodu and
                    // YapKod can be compared; it takes the current counter i as ReceteID and the
                    // caller's id as parent id.
                    semiBilesen = createAraBilesen(hierarchyStokKodu, hierarchyStokName, 1, nab, i, UstID, OpNo, 0, 0, miktar, VolumeValue, AreaValue, 1, BilAciklama, YapKod,
                                                   pMainSettingOptionList, pCustomPropertyNameStokKodu, pCustomPropertyNameStokAdi, pCustomPropertyNameYapKod, pCustomPropertyNameSldWOlcBr,
                                                    pCustomPropertyNameERPOlcBr, pCustomPropertyNameBilAciklama, pCustomPropertyNameOpNo);
                    //aynı stok koduna sahip bir indeks var mı? Diziyi gezmek lazım!
                    foreach (LBOMComponent bes in nab.BilesenListesi)
                    {
                        // A match needs both StokKodu and YapKod equal; the repeat only adds 1 to
                        // Miktar and Adet, and the early return skips its children and material
                        // child, so only the first occurrence's subtree is gathered and i is not
                        // advanced.
                        if (bes.StokKodu == semiBilesen.StokKodu && bes.YapKod == semiBilesen.YapKod)
                        {
                            bes.Miktar += 1;
                            bes.Adet += 1;
                            return;
                        }
                    }
                    if (semiBilesen != null)
                    {
                        // Advancing the shared counter gives the next new entry anywhere in the
                        // walk the next ReceteID.
                        nab.BilesenListesi.Add(semiBilesen);
                        i++;
                    }

                }

                // Children are walked under the new entry, with its ReceteID as their parent id,
                // so the BOM nests like the assembly.
                TreeControlItem child2_node = node.GetFirstChild();
                if (semiBilesen != null)
                {
                    for (; child2_node != null; child2_node = child2_node.GetNext())
                    {
                        IntervalTraverse_node(semiBilesen, child2_node, ref i, semiBilesen.ReceteID, pMainSettingOptionList, pCustomPropertyMatchSettingOptionList, pCustomPropertyNameStokKodu,
                                                pCustomPropertyNameStokAdi, pCustomPropertyNameYapKod, pCustomPropertyNameSldWOlcBr, pCustomPropertyNameERPOlcBr, 
                                                pCustomPropertyNameBilAciklama, pCustomPropertyNameMalzemeKodu, pCustomPropertyNameOpNo);
                    }
                }

                // A material child is considered only for components with no component anywhere
                // below them (directly or through feature folders): in that case null is passed,
                // otherwise the first child. The material entry gets ReceteID 1, the parent's
                // ReceteID as parent id, OpNo "1" (stored "0001"), quantity 1, and the parent's
                // mass, volume, area, description and YapKod.
                if (semiBilesen != null)
                    addDummyNode(hasComponentNode(node) ? node.GetFirstChild() : null, pMainSettingOptionList, pCustomPropertyMatchSettingOptionList, pCustomPropertyNameStokKodu, pCustomPropertyNameStokAdi,
                                pCustomPropertyNameYapKod, pCustomPropertyNameSldWOlcBr, pCustomPropertyNameERPOlcBr, pCustomPropertyNameBilAciklama,
                                pCustomPropertyNameMalzemeKodu, pCustomPropertyNameOpNo, component_modelDoc, ConfigName, semiBilesen, "", "", 1, semiBilesen, 1,
                                semiBilesen.ReceteID, "1", 0, 0, miktar, VolumeValue, AreaValue, 1,
                                BilAciklama, YapKod);
            }
            else if (child_type == (long)swTreeControlItemType_e.swTreeControlItemType_Feature)  //Feature = 1
            {
                // Feature nodes add no level of their own: they are entered only if a component
                // lies somewhere beneath, and their components attach to the current parent nab
                // using nab.ReceteID.
                if (hasComponentNode(node))
                {
                    Feature feature = (Feature)child_object;
                    if (feature != null)
                    {
                        for (var child2_node = node.GetFirstChild(); child2_node != null; child2_node = child2_node.GetNext())
                        {
                            IntervalTraverse_node(nab, child2_node, ref i, nab.ReceteID, pMainSettingOptionList, pCustomPropertyMatchSettingOptionList,
                                                    pCustomPropertyNameStokKodu, pCustomPropertyNameStokAdi, pCustomPropertyNameYapKod,
                                                    pCustomPropertyNameSldWOlcBr, pCustomPropertyNameERPOlcBr, pCustomPropertyNameBilAciklama,
                                                    pCustomPropertyNameMalzemeKodu, pCustomPropertyNameOpNo);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// SolidWorks uygulamasından malzemeyi okur
        /// </summary>
        /// <param name="CurrentModDoc"></param>
        /// <param name="configName"></param>
        /// <returns></returns>
        public static string getMaterialName(ModelDoc2 CurrentModDoc, string configName)
        {
            // Stays "" when the document is null or no name comes back; the catch block then tries
            // MaterialIdName.
            String materialname = "";
            try
            {
                LBOMLogHelper.WriteLog("Model bileşeninin(" + configName + ") malzemesi bulunuyor");
                // This works only for part documents; if the cast or the call throws, the catch
                // path falls back to the document's MaterialIdName.
                PartDoc modDoc = (PartDoc)CurrentModDoc;
                if (modDoc != null)
                {
                    string db;
                    // The material database name returned through the out parameter is not needed
                    // and is discarded.
                    materialname = modDoc.GetMaterialPropertyName2(configName, out db);
                }

                return materialname;
            }
            catch (Exception e)
            {
                LBOMLogHelper.WriteLog("Model bileşeninin(" + configName + ") malzemesi bulunması sırasında hata:", e.Message);
                // Reached only after an exception, so the fallback is tried only when the
                // part-material lookup failed.
                if (materialname == "") materialname = CurrentModDoc.MaterialIdName;
                return materialname;
            }
            finally
            {
                // Logged on both the normal and the exception path.
                LBOMLogHelper.WriteLog("Model bileşeninin(" + configName + ") malzemesi bulndu");
            }
        }

        /// <summary>
        /// Ara bileşen bulunamadıysa, component'ın sahip olduğu malzemeden bir ara bileşen üretiyor.
        /// </summary>
        /// <param name="childNode"></param>
        /// <param name="CurrentModDoc"></param>
        /// <param name="configName"></param>
        /// <param name="araBilesen"></param>
        /// <param name="pStokKodu"></param>
        /// <param name="pMiktar"></param>
        private static void addDummyNode(TreeControlItem childNode, List<ILBOMSettingOption> pMainSettingOptionList, List<ILBOMSettingOption> pCustomPropertyMatchSettingOptionList, 
                                            String pCustomPropertyNameStokKodu, String pCustomPropertyNameStokAdi, String pCustomPropertyNameYapKod, String pCustomPropertyNameSldWOlcBr, 
                                            String pCustomPropertyNameERPOlcBr, String pCustomPropertyNameBilAciklama, String pCustomPropertyNameMalzemeKodu, String pCustomPropertyNameOpNo,
             ModelDoc2 CurrentModDoc, String configName, LBOMSemiComponent araBilesen, String pStokKodu, String pStokAdi, double pMiktar, LBOMSemiComponent pUstBilesen, int pReceteID,
                                            int pUstReceteID, String pOpNo, byte pOlcuBrSw, byte pOlcuBrNet, double pBirimAgirlik, double pBirimHacim, double pBirimYuzeyAlan, int pAdet,
                                            String pBilesenAciklamasi, String pYapKod)
        {
            // Acts only when the caller found no component below the node and the raw-material
            // option is on; any non-null childNode means nothing is added.
            if (childNode == null && HammaddeYarimamDonus)
            {
 
                // A material code mapped through custom properties wins; the SolidWorks material
                // name is the fallback.
                String materialName = getCustomPropertiesValue(CurrentModDoc, configName, LBOMUtils.GetOptionValue(pCustomPropertyMatchSettingOptionList, pCustomPropertyNameMalzemeKodu, ""));
                if (materialName == "")
                    materialName = getMaterialName(CurrentModDoc, configName);
                // With no material from either source, no child is created.
                if (materialName != "")
                {
                    // The material name serves as both stock code and stock name, so the
                    // raw-material row is identified by its material.
                    LBOMSemiComponent Yeni = createAraBilesen(materialName, materialName, pMiktar, pUstBilesen, pReceteID, pUstReceteID, pOpNo,
                                                                pOlcuBrSw, pOlcuBrNet, pBirimAgirlik, pBirimHacim, pBirimYuzeyAlan, pAdet,
                                                                pBilesenAciklamasi, pYapKod, pMainSettingOptionList, pCustomPropertyNameStokKodu, pCustomPropertyNameStokAdi,
                                                                pCustomPropertyNameYapKod, pCustomPropertyNameSldWOlcBr, pCustomPropertyNameERPOlcBr, pCustomPropertyNameBilAciklama,
            pCustomPropertyNameOpNo);
                    // Added straight into the list without the duplicate check or the shared
                    // counter used for components.
                    araBilesen.BilesenListesi.Add(Yeni);
                }
            }
        }


        /// <summary>
        /// Builds one BOM row; every traversal path and the material child create their entries
        /// through here.
        /// </summary>
        public static LBOMSemiComponent createAraBilesen(string pStokKodu, string pStokAdi, double pMiktar, LBOMSemiComponent pUstBilesen, int pReceteID, 
                                            int pUstReceteID, string pOpNo, byte pOlcuBrSw, byte pOlcuBrNet, double pBirimAgirlik, double pBirimHacim,
                                            double pBirimYuzeyAlani, int pAdet, string pBilesenAciklamasi, string pYapKod, List<ILBOMSettingOption> pMainSettingOptionList,
                                            String pCustomPropertyNameStokKodu, String pCustomPropertyNameStokAdi, String pCustomPropertyNameYapKod, String pCustomPropertyNameSldWOlcBr,
                                            String pCustomPropertyNameERPOlcBr, String pCustomPropertyNameBilAciklama, String pCustomPropertyNameOpNo)
        {
            // The constructor receives the settings list, the property names and the stock code;
            // the initializer then sets the row values. OpNo is left-padded with zeros to four
            // characters: "7" becomes "0007", while "12345" stays as is.
            return new ElveTor.Models.LBOMSemiComponent(pMainSettingOptionList, pCustomPropertyNameStokKodu, pCustomPropertyNameStokAdi, pCustomPropertyNameYapKod, 
                pCustomPropertyNameSldWOlcBr,pCustomPropertyNameERPOlcBr, pCustomPropertyNameBilAciklama, pCustomPropertyNameOpNo, pStokKodu) {
                StokKodu = pStokKodu,
                StokAdi = pStokAdi,
                Miktar = pMiktar,
                UstBilesen = pUstBilesen,
                ReceteID = pReceteID,
                UstReceteID = pUstReceteID,
                OpNo = pOpNo.PadLeft(4, '0'),
                OlcuBrSw = pOlcuBrSw,
                OlcuBrNet = pOlcuBrNet,
                BirimAgirlik = pBirimAgirlik,
                BirimHacim = pBirimHacim,
                BirimYuzeyAlani = pBirimYuzeyAlani,
                Adet = pAdet,
                BilesenAciklamasi = pBilesenAciklamasi,
                YapKod = pYapKod};
        }

        /// <summary>
        /// Depth-first search that returns true as soon as a component is found among the children
        /// or below nested feature nodes; component children are not searched further, and other
        /// node types are ignored.
        /// </summary>
        private static Boolean hasComponentNode(TreeControlItem node)
        {
            Boolean result = false;
            for (var child2_node = node.GetFirstChild(); child2_node != null; child2_node = child2_node.GetNext())
            {
                if (child2_node.ObjectType == (long)swTreeControlItemType_e.swTreeControlItemType_Component)
                    return true;
                else if (child2_node.ObjectType == (long)swTreeControlItemType_e.swTreeControlItemType_Feature)
                {
                    result = hasComponentNode(child2_node);
                    if (result == true)
                        return true;
                }
            }

            // Reached only when no path found a component, so this is false, including for a node
            // without children.
            return result;
        }

        /// <summary>
        /// Model ağacındaki bileşenleri dolaşıp tüm bilgileri toplar
        /// </summary>
        /// <param name="nm">Tepe ürün </param>
        /// <param name="node">Tepe Ürüne tıkladığımız düğüm</param>
        public static void traverse_node(LBOMProduct nm, TreeControlItem node, List<ILBOMSettingOption> pMainSettingOptionList, List<ILBOMSettingOption> pCustomPropertyMatchSettingOptionList,
                                        String pCustomPropertyNameStokKodu, String pCustomPropertyNameStokAdi, String pCustomPropertyNameYapKod,
                                        String pCustomPropertyNameSldWOlcBr, String pCustomPropertyNameERPOlcBr, String pCustomPropertyNameBilAciklama, 
                                        String pCustomPropertyNameMalzemeKodu, String pCustomPropertyNameOpNo)
        {
            // The counter starts at 1, so the first added component gets ReceteID 1; it is passed
            // by reference so every level of the walk shares it.
            int i = 1;
            TreeControlItem iter_node;
            try
            {
                // Getting the first child is the only guarded step; an error there is rethrown
                // with the original message.
                iter_node = node.GetFirstChild();
            }
            catch (Exception e)
            {
                throw new Exception(e.Message);
            }

            // First iteration.
            while (iter_node != null)
            {
                // Each top-level child is walked with the product nm as the parent and parent id
                // 0, so top-level rows carry UstReceteID 0.
                IntervalTraverse_node(nm, iter_node, ref i, 0, pMainSettingOptionList, pCustomPropertyMatchSettingOptionList, pCustomPropertyNameStokKodu, pCustomPropertyNameStokAdi, pCustomPropertyNameYapKod,
                                      pCustomPropertyNameSldWOlcBr, pCustomPropertyNameERPOlcBr, pCustomPropertyNameBilAciklama, pCustomPropertyNameMalzemeKodu, pCustomPropertyNameOpNo);
                iter_node = iter_node.GetNext();
            }
        }

        /// <summary>
        /// ağaçtaki tepe ürünü (tepe mamülü) temsil eden stok kodu!
        /// </summary>
        /// <param name="swModel"></param>
        /// <returns></returns>
        public static String getModelName(ModelDoc2 swModel)
        {
            // A null model leaves this "" and so returns "".
            String modelName = "";

            try
            {
                LBOMLogHelper.WriteLog("Tepe Mamul stok kodu bulunuyor");
                if (swModel != null){
                    modelName = swModel.GetTitle(); 
                }
                    
                // A trailing ".SLDASM" or ".SLDPRT" in any letter case is cut: "Gear.sldprt" gives
                // "Gear", while "Gear.step" and titles shorter than 7 characters are returned
                // unchanged.
                if (modelName.Length >= 7)
                {
                    //sadece uzantıyı istiyoruz, uzantıyla beraber istemeyiz daha sonra!
                    if (modelName.Substring(modelName.Length - 7).ToUpper() == ".SLDASM" || modelName.Substring(modelName.Length - 7).ToUpper() == ".SLDPRT")
                        modelName = modelName.Substring(0, modelName.Length - 7);
                }
                return modelName;
            }
            catch (Exception e)
            {
                LBOMLogHelper.WriteLog("Tepe Mamul stok kodu bulunması sırasında hata:", e.Message);
                return modelName;
            }

            finally
            {
                LBOMLogHelper.WriteLog("Tepe Mamul stok kodu bulundu");
            }

        }

        /// <summary>
        /// Ağırlığı buluyor .. ağırlık biriminde bir sıkıntı olursa burada bakılacak
        /// </summary>
        /// <param name="CurrentModDoc"></param>
        /// <returns></returns>
        public static double GetComponentMass(ModelDoc2 CurrentModDoc, TMassType pMassType)
        {
            // The label only names the quantity in the log lines.
            string massTypeName = "";
            double result = 0;
            try
            {
                switch (pMassType)
                {
                    case TMassType.mtMass:
                        massTypeName = "Ağırlık";
                        break;
                    case TMassType.mtVolume:
                        massTypeName = "Hacim";
                        break;
                    case TMassType.mtSurfaceArea:
                        massTypeName = "Yüzey alanı";
                        break;
                }

                LBOMLogHelper.WriteLog("Birim " + massTypeName + " bulunuyor");
                if (CurrentModDoc != null)
                {
                    // Mass is taken from element 5 of the mass-property array, volume from element
                    // 3 and surface area from element 4; a null document or an unlisted type
                    // returns 0.
                    switch (pMassType)
                    {
                        case TMassType.mtMass:
                            // If the call does not return a double array, the cast gives null,
                            // indexing throws, and the catch returns 0.
                            result = (CurrentModDoc.GetMassProperties() as double[])[5];
                            break;
                        case TMassType.mtVolume:
                            result = (CurrentModDoc.GetMassProperties() as double[])[3];
                            break;
                        case TMassType.mtSurfaceArea:
                            result = (CurrentModDoc.GetMassProperties() as double[])[4];
                            break;
                    }
                }

                return result;
            }
            catch (Exception e)
            {
                LBOMLogHelper.WriteLog("Birim " + massTypeName + " bulunması sırasında hata:", e.Message);
                return result;
            }
            finally
            {
                LBOMLogHelper.WriteLog("Birim " + massTypeName + " bulundu");
            }
        }

        /// <summary>
        /// Verilen konfigürasyondaki özel özelliğin değerini okur
        /// </summary>
        /// <param name="swModel"></param>
        /// <returns></returns>
        public static String getCustomPropertiesValue(ModelDoc2 swModel, String ConfigName, String OzelOzellik)
        {
            // An empty property name returns "" at once, without logging or a SolidWorks call.
            if (OzelOzellik != String.Empty)
            {
                String propValue = "";
                String resolvedPropValue = "";
                try
                {
                    LBOMLogHelper.WriteLog(OzelOzellik + " özel özelliğinin değeri bulunuyor");
                    if (swModel != null)
                    {
                        CustomPropertyManager swCustProp = null;
                        //* Gets the CustomPropertyManager for the specified configuration of a model. */
                        swCustProp = swModel.Extension.CustomPropertyManager[ConfigName];

                        // A configuration with no custom properties returns no names; the lookup
                        // is then skipped and "" is returned.
                        var propnames = (string[])swCustProp.GetNames();
                        if (propnames != null)
                        {
                            // The resolved value, with any linked expression evaluated, is what is
                            // returned; the raw text and the status flag are not used.
                            bool status = swCustProp.Get4(OzelOzellik, false, out propValue, out resolvedPropValue);
                        }
                    }
                    return resolvedPropValue;
                }
                catch (Exception e)
                {
                    LBOMLogHelper.WriteLog(OzelOzellik + " özel özelliğinin değerinin bulunması sırasında hata:", e.Message);
                    // Returns whatever was read before the error, normally "".
                    return resolvedPropValue;
                }
                finally
                {
                    LBOMLogHelper.WriteLog(OzelOzellik + " özel özelliğinin değeri bulundu");
                }
            }

            return "";
        }

        /// <summary>
        /// Same folder as LBOMRegistryHelper's file, but with a ".data2" extension, so the
        /// stock-code pairs and the key/value map never share a file.
        /// </summary>
        private static string GetFileName()
        {
            // CodeBase is a file URI; its local path gives the add-in's folder. The data sits in
            // "<assembly name>Resources" beside the add-in.
            string sLocalPath = Path.Combine(Path.GetDirectoryName(new Uri(typeof(ElveTor.TaskpaneIntegration).Assembly.CodeBase).LocalPath),
                                                Assembly.GetExecutingAssembly().GetName().Name + "Resources");
            return Path.Combine(sLocalPath, Assembly.GetExecutingAssembly().GetName().Name + ".data2");
        }
        /// <summary>
        /// Değiştirilmiş stokkoduna sahip malzemelerin eski ve yeni malzeme bilgileri ..
        /// </summary>
        /// <param name="pEditedStokKoduValueList"></param>
        /// <returns></returns>
        public static Boolean UpdateAllEditedStokKoduValuesDataToRegistry(List<LBOMEditedStokKoduValue> pEditedStokKoduValueList)
        {
            try
            {
                // FileMode.Create replaces any existing file, so afterwards it holds exactly the
                // given list; an empty list leaves an empty file.
                FileStream writeStream = new FileStream(GetFileName(), FileMode.Create);
                BinaryWriter writeBinay = new BinaryWriter(writeStream);

                try
                {
                    // Each pair is written as one length-prefixed string, the form
                    // BinaryReader.ReadString reads back in
                    // ReadAllEditedStokKoduValuesDataFromRegistry.
                    foreach (var pair in pEditedStokKoduValueList)
                    {
                        //Separate characters is #~#
                        writeBinay.Write(pair.EskiStokKodu + "#~#" + pair.YeniStokKodu);
                    }
                }
                finally
                {
                    // Closing in finally releases the file even when a write fails; the error is
                    // then wrapped as LBOMException below.
                    writeBinay.Close();
                    writeStream.Close();
                }

                // Returns true on success; any failure throws instead of returning false.
                return true;
            }
            catch (Exception e)
            {
                throw new LBOMException("Değiştirilmiş stok kodlarını dosyaya yazma sırasında hata oluştu.", "SaveToFile", e);
            }
        }
        /// <summary>
        /// Değiştirilmiş stokkoduna sahip malzemelerin eski ve yeni malzeme bilgileri ..
        /// </summary>
        /// <param name="pEditedStokKoduValueList"></param>
        public static void ReadAllEditedStokKoduValuesDataFromRegistry(List<LBOMEditedStokKoduValue> pEditedStokKoduValueList)
        {
            try
            {
                string sFileName = GetFileName();

                // A missing file is not an error: the list is left as it was.
                if (File.Exists(sFileName))
                {
                    FileStream readStream = new FileStream(sFileName, FileMode.Open, FileAccess.Read);
                    BinaryReader readBinay = new BinaryReader(readStream);

                    try
                    {
                        // Reads one stored string per pass until LBOMUtils.EOF reports the end of
                        // the stream.
                        while (!LBOMUtils.EOF(readBinay))
                        {
                            var tempdata = readBinay.ReadString().Split(new string[] { "#~#" }, StringSplitOptions.None).ToList();
                            // A string without the separator is skipped; parts after the second
                            // are ignored.
                            if (tempdata.Count > 1)
                            {
                                // Results are appended to the caller's list, which is not cleared
                                // first, so reading twice into the same list duplicates entries.
                                pEditedStokKoduValueList.Add(new LBOMEditedStokKoduValue(tempdata[0], tempdata[1]));
                            }
                        }
                    }
                    finally
                    {
                        readBinay.Close();
                        readStream.Close();
                    }
                }
            }
            catch (Exception e)
            {
                throw new LBOMException("Data dosyasından okuma sırasında hata oluştu.", "SaveToFile", e);
            }
        }
    }

    /// <summary>
    /// Holds a process-wide key/value map in memory, backed by a ".data" file in the add-in's
    /// resources folder.
    /// </summary>
    public class LBOMRegistryHelper
    {
        /// <summary>
        /// Set once by the static constructor.
        /// </summary>
        private static String fFileName;
        /// <summary>
        /// Filled from the file on first use of the class; all reads and writes go through it.
        /// </summary>
        private static Dictionary<String, String> KeyValueDic;

        /// <summary>
        /// Runs once, on the first use of the class; an error while loading the file escapes from
        /// here and the type cannot be used afterwards.
        /// </summary>
        static LBOMRegistryHelper()
        {
            KeyValueDic = new Dictionary<String, String>();
            string sLocalPath = Path.Combine(Path.GetDirectoryName(new Uri(typeof(ElveTor.TaskpaneIntegration).Assembly.CodeBase).LocalPath),
                                                Assembly.GetExecutingAssembly().GetName().Name + "Resources");
            fFileName = Path.Combine(sLocalPath, Assembly.GetExecutingAssembly().GetName().Name + ".data");

            // The file is loaded before any caller can read or write keys.
            ReadAllDataFromRegistry();

            // WriteToRegistry changes only the in-memory map; the file is rewritten only when the
            // process exits.
            AppDomain.CurrentDomain.ProcessExit += new EventHandler(StaticClass_Destory);
        }

        static void StaticClass_Destory(object sender, EventArgs e)
        {
            UpdateAllDataToRegistry();
        }

        /// <summary>
        /// Adds a new key or overwrites an existing one; it always returns true.
        /// </summary>
        public static Boolean WriteToRegistry(String pKey, String pValue)
        {
            if (!KeyValueDic.ContainsKey(pKey))
            {
                KeyValueDic.Add(pKey, pValue);
            }
            else
                KeyValueDic[pKey] = pValue;

            return true;
        }

        private static Boolean UpdateAllDataToRegistry()
        {
            try
            {
                // The whole file is rewritten from the map on every save.
                FileStream writeStream = new FileStream(fFileName, FileMode.Create);
                BinaryWriter writeBinay = new BinaryWriter(writeStream);

                try
                {
                    // Dictionary keys are unique, so the file never holds a duplicate key.
                    foreach (var key in KeyValueDic.Keys)
                    {
                        //Separate characters is #~#
                        writeBinay.Write(key + "#~#" + KeyValueDic[key]);
                    }
                }
                finally
                {
                    writeBinay.Close();
                    writeStream.Close();
                }

                return true;
            }
            catch (Exception e)
            {
                // Write errors are wrapped in LBOMException with the original as inner exception.
                throw new LBOMException("Data dosyasına yazma sırasında hata oluştu.", "SaveToFile", e);
            }
        }

        private static void ReadAllDataFromRegistry()
        {
            try
            {
                // Without a file the map simply starts empty.
                if (File.Exists(fFileName))
                {
                    FileStream readStream = new FileStream(fFileName, FileMode.Open, FileAccess.Read);
                    BinaryReader readBinay = new BinaryReader(readStream);

                    try
                    {
                        while (!LBOMUtils.EOF(readBinay))
                        {
                            var tempdata = readBinay.ReadString().Split(new string[] { "#~#" }, StringSplitOptions.None).ToList();
                            if (tempdata.Count > 1)
                            {
                                // Dictionary.Add throws on a repeated key, which the catch block
                                // turns into an LBOMException.
                                KeyValueDic.Add(tempdata[0], tempdata[1]);
                            }
                        }
                    }
                    finally
                    {
                        readBinay.Close();
                        readStream.Close();
                    }
                }
            }
            catch (Exception e)
            {
                throw new LBOMException("Data dosyasından okuma sırasında hata oluştu.", "SaveToFile", e);
            }
        }

        /// <summary>
        /// Splits a stored value into items on "#¨#" and drops empty pieces: "A#¨#B#¨#" gives ["A",
        /// "B"]; an unknown key gives an empty list, never null.
        /// </summary>
        public static List<String> ReadFromRegistry(String pKey)
        {
            var valueList = new List<String>();
            String storedValue = "";
            if (KeyValueDic.TryGetValue(pKey, out storedValue))
            {
                valueList = storedValue.Split(new string[] { "#¨#" }, StringSplitOptions.RemoveEmptyEntries).ToList();
            }

            return valueList;
        }
    }
}
