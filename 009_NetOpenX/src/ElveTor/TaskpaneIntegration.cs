/*
 * Implements the SolidWorks add-in entry point. COM registration writes the registry keys through
 * which SolidWorks lists and starts the add-in. ConnectToSW creates a task pane view hosting
 * TaskpaneHostUI and connects it, and DisconnectFromSW tears that down again. The constructor
 * hooks assembly resolution so Newtonsoft.Json can be loaded from the add-in's own folder. Icons
 * come from embedded resources and are written to a folder beside the DLL, because the task pane
 * and the registry take file paths.
 */
using ElveTor.Utils;
using Microsoft.Win32;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swpublished;
using SolidWorks.Interop.swconst;
using System;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.IO;

namespace ElveTor
{
    public class TaskpaneIntegration : ISwAddin
    {
        #region Properties
        #region Private
        private int mSwCookie;
        private TaskpaneView mTaskpaneView;
        private TaskpaneHostUI mTaskpaneHost;

        private SldWorks mSolidWorksApplication;
        #endregion

        #region Public
        public const string SWTASKPANE_PROGID = "ElveTor.Taskpane";
        #endregion
        #endregion

        public TaskpaneIntegration()
        {
            // Hooked in the constructor so it is in place before any code that needs
            // Newtonsoft.Json runs; the handler is consulted only for assemblies the runtime could
            // not load by itself.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
        }

        private Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Only Newtonsoft.Json is handled: a request such as "Newtonsoft.Json,
            // Culture=neutral, ..." is reduced to its simple name and becomes Newtonsoft.Json.dll
            // in the folder of this assembly.
            if (args.Name.Contains("Newtonsoft.Json"))
            {
                // Geçerli assembly'nin bulunduğu dizini al
                string assemblyLocation = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                // Newtonsoft.Json.dll dosyasının yolunu oluştur
                string newtonsoftJsonPath = Path.Combine(assemblyLocation, new AssemblyName(args.Name).Name + ".dll");

                // Dosya mevcutsa, yükle
                if (File.Exists(newtonsoftJsonPath))
                {
                    return Assembly.LoadFrom(newtonsoftJsonPath);
                }
            }
            // Returning null lets the runtime report its usual load failure.
            return null; // Eğer çözümlenemezse null dön
        }

        #region ISwAddin Implementation
        public bool ConnectToSW(object ThisSW, int Cookie)
        {
            mSolidWorksApplication = (SldWorks)ThisSW;
            mSwCookie = Cookie;
            bool lConnected = mSolidWorksApplication.SetAddinCallbackInfo2(0, this, mSwCookie);

            // LoadUI catches its own exceptions, so the add-in reports success even when the pane
            // could not be built.
            LoadUI();

            return true;
        }

        public bool DisconnectFromSW()
        {
            UnloadUI();

            return true;
        }
        #endregion

        private void LoadUI()
        {
            LBOMLogHelper.WriteLog("Eklenti oluşturuluyor", true);
            try
            {
                String lTitle = LBOMResourceHelper.GetString("AddInTitle") + " (V1.0.1)";
                Image lMainIconImg = (Image)LBOMResourceHelper.GetObject("AddInLogo_32x32");
                // CreateTaskpaneView2 is given a file path, so the embedded image is written to
                // disk first.
                String lBitmap = CheckResourceFolderAndSaveImage(lMainIconImg, "\\AddInLogo_32x32.png");

                mTaskpaneView = mSolidWorksApplication.CreateTaskpaneView2(lBitmap, lTitle);
                // AddControl creates TaskpaneHostUI through COM by its ProgId, which must match
                // the ProgId attribute on that class; its constructor, including the
                // stored-selection lookup, runs here.
                mTaskpaneHost = (TaskpaneHostUI)mTaskpaneView.AddControl(SWTASKPANE_PROGID, string.Empty);
                mTaskpaneHost.Connect(mSolidWorksApplication, mSwCookie);
            }
            catch (Exception ex)
            {
                LBOMLogHelper.WriteLog("Eklenti oluşturulması aşamasında hata", ex.Message, true);
                // On failure the buffered log is written to file and opened in Notepad;
                // mTaskpaneHost or mTaskpaneView may then be null, which UnloadUI allows for.
                LBOMLogHelper.CloseAndOpenFile(true);
            }
            finally
            {
                LBOMLogHelper.WriteLog("Eklenti oluşturuldu", true);
            }
        }

        /// <summary>
        /// Disconnects the extractors (the NetOpenX bridge ends here, not only when the host is
        /// disposed), then releases the task pane view's COM object after deleting the view.
        /// </summary>
        private void UnloadUI()
        {
            mTaskpaneHost?.DisConnect();
            mTaskpaneHost = null;
            // Nothing to delete when LoadUI failed before the view was created.
            if (mTaskpaneView == null) return;
            mTaskpaneView.DeleteView();
            Marshal.ReleaseComObject(mTaskpaneView);
            mTaskpaneView = null;
        }

        #region Private
        /// <summary>
        /// Runs when the assembly is registered for COM. The HKLM key lists the add-in with its
        /// title, description and icon, and the HKCU AddInsStartup key marks it to load at startup
        /// for the current user. The {0:b} format renders the GUID in braces.
        /// </summary>
        [ComRegisterFunction]
        private static void ComRegister(Type t)
        {
            String lDescription = LBOMResourceHelper.GetString("AddInDescription");
            String lTitle = LBOMResourceHelper.GetString("AddInTitle");
            Image lHintIconImg = (Image)LBOMResourceHelper.GetObject("AddInLogo_16x16");
            String lBitmap = CheckResourceFolderAndSaveImage(lHintIconImg, "\\AddInLogo_16x16.bmp");


            string keyPath = string.Format(@"SOFTWARE\SolidWorks\AddIns\{0:b}", t.GUID);

            using (var key = Registry.LocalMachine.CreateSubKey(keyPath))
            {
                key.SetValue(null, 1);
                key.SetValue("Title", lTitle);
                key.SetValue("Description", lDescription);
                key.SetValue("Icon Path", lBitmap);
            }

            keyPath = string.Format(@"Software\SolidWorks\AddInsStartup\{0:b}", t.GUID);
            using (var key = Registry.CurrentUser.CreateSubKey(keyPath))
            {
                key.SetValue(null, true, RegistryValueKind.DWord);
                key.SetValue("Icon Path", lBitmap);
            }
        }

        /// <summary>
        /// Builds "&lt;dll folder&gt;\&lt;assembly name&gt;Resources", creating it if missing, and
        /// saves the image there, replacing any earlier file of that name. CodeBase gives the DLL's
        /// original location rather than a shadow copy.
        /// </summary>
        private static String CheckResourceFolderAndSaveImage(Image pImg, string pName)
        {
            var assm = typeof(TaskpaneIntegration).Assembly;
            var dllDirectory = System.IO.Path.GetDirectoryName(new Uri(assm.CodeBase).LocalPath);
            var resourceFolder = System.IO.Path.Combine(dllDirectory, System.Reflection.Assembly.GetExecutingAssembly().GetName().Name + "Resources");

            var resultImgPath = resourceFolder + "\\" + pName;

            var folderExist = Directory.Exists(resourceFolder);

            if (!folderExist) Directory.CreateDirectory(resourceFolder);

            pImg.Save(resultImgPath);

            return resultImgPath;
        }

        /// <summary>
        /// Deletes both keys written by ComRegister; false means an absent key is not an error.
        /// </summary>
        [ComUnregisterFunction]
        private static void ComUnregister(Type t)
        {
            string keyPath = string.Format(@"SOFTWARE\SolidWorks\AddIns\{0:b}", t.GUID);
            Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(keyPath, false);

            keyPath = string.Format(@"Software\SolidWorks\AddInsStartup\{0:b}", t.GUID);
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(keyPath, false);
        }
        #endregion
    }
}
