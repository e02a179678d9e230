/*
 * Holds one selectable choice of a setting option: Name, display Title and stored Value. Only a
 * Title assignment raises OnTitleChanged, passing the Name along with the new title. ToString
 * returns Title, which is null until set.
 */
using LogoBOMExtractor.Interfaces;

namespace ElveTor.Models
{
    public class LBOMSettingOptionValue : ILBOMSettingOptionValue
    {
        #region Variables
        /// <summary>
        /// Private auto-properties used as backing fields for the public properties below.
        /// </summary>
        private string fName { get; set; }
        private string fTitle { get; set; }
        private string fValue { get; set; }
        #endregion
        #region Properties
        public string Name
        {
            get { return fName; }
            set { fName = value; }
        }
        public string Title
        {
            get { return fTitle; }
            set
            {
                fTitle = value;
                TitleChangedImp(fTitle);
            }
        }
        public string Value
        {
            get
            {
                return fValue;
            }
            set
            {
                fValue = value;
            }
        }
        #endregion

        #region Events
        public event SettingOptionValueTitleChanged OnTitleChanged;
        #endregion

        public override string ToString()
        {
            return fTitle;
        }
        public void TitleChangedImp(string pTitle)
        {
            // Passes fName along with the title so one handler can tell which choice was renamed.
            if (OnTitleChanged != null)
                OnTitleChanged(fName, pTitle);
        }
    }
}
