using System.Collections.Generic;
using fenmeLia.LogoApp.Models;
using LPlugin;
using Newtonsoft.Json;

namespace fenmeLia.LogoApp
{
    /// <summary>
    /// The plug-in's requests to the ERP desktop, each a JSON object with an "Action" sent
    /// through ILogoPluginHost.ExecuteAction; the desktop answers with JSON whose result_Data
    /// holds the result.
    /// </summary>
    public class AppHelper
    {
        private static AppHelper _instance;
        private readonly ILogoPluginHost _host;

        public enum ModeTypes
        {
            Show,
            Change
        }

        private AppHelper(ILogoPluginHost host)
        {
            _host = host;
        }

        /// <summary>
        /// Called once from SetHost; Instance() then hands out the helper for that host.
        /// </summary>
        public static void Init(ILogoPluginHost host)
        {
            _instance = new AppHelper(host);
        }

        public static AppHelper Instance()
        {
            return _instance;
        }

        /// <summary>
        /// Shows the ERP lookup and returns the desktop's JSON answer; result_Data is the chosen
        /// row's ReturnIndex column, empty when the user cancels.
        /// </summary>
        public string OpenLookUp(DorlevelNetLookUp lookUp)
        {
            return _host.ExecuteAction(JsonConvert.SerializeObject(new { Action = "OpenLookUp", LookUp = lookUp }));
        }

        /// <summary>
        /// Opens an ERP form (formId) of a slip type (fisTuru) on the record with these keys, to
        /// look at or to change.
        /// </summary>
        public void OpenDorlevelForm(int formId, int fisTuru, List<string> pKeys, ModeTypes mode)
        {
            _host.ExecuteAction(JsonConvert.SerializeObject(new { Action = "OpenForm", FormId = formId, FisTuru = fisTuru, Keys = pKeys, Mode = mode.ToString() }));
        }

        /// <summary>
        /// The desktop's trusted key for the current session, which the COM API takes as Kernel.HashCode.
        /// </summary>
        public string GetDorlevelTrustedUpkey()
        {
            dynamic answer = JsonConvert.DeserializeObject(_host.ExecuteAction(JsonConvert.SerializeObject(new { Action = "GetTrustedUpKey" })));
            return (string)answer.result_Data;
        }
    }
}
