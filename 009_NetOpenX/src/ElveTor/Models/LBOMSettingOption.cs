/*
 * Holds one named setting: its group, title, text value, default, value type, a list of selectable
 * option values and display flags, and forwards changes as events. Setting Title, Value or
 * Editable raises OnTitleChanged, OnValueChanged or OnEditableChanged through the matching Imp
 * method; the other properties are plain storage. ButtonClickImp, LeaveImp and PreviewKeyDownImp
 * raise their events only when called from outside. AddOptionValue fills OptionValueList with
 * LBOMSettingOptionValue entries, and MustField is the one setter that changes another field.
 */
using LogoBOMExtractor.Interfaces;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;

namespace ElveTor.Models
{
    public class LBOMSettingOption : ILBOMSettingOption
    {
        #region Variables
        private string fGroupCode;
        private string fName;
        private string fTitle;
        private string fValue;
        private TValueType fValueType;
        private string fDefaultValue;
        private List<ILBOMSettingOptionValue> fOptionValueList;
        private bool fHasButton;
        private bool fShowOnMainScreen;
        private bool fEditable;
        private bool fMustField;
        private bool fShowOnCustomPropertiesMatchScreen;
        private bool fValueChanged;
        private bool fDontShowOnMainScreen;
        private TSettingOptionType fSettingOptionType;
        private string fLabelHint;
        #endregion

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public LBOMSettingOption()
        {
            fHasButton = false;
            fShowOnMainScreen = false;
            fEditable = true;
            fMustField = false;
            fShowOnCustomPropertiesMatchScreen = true;
            fValueChanged = false;
            fDontShowOnMainScreen = false;
            fSettingOptionType = TSettingOptionType.sotNone;
            fOptionValueList = new List<ILBOMSettingOptionValue>();
        }
        #region Properties
        public string GroupCode
        {
            get { return fGroupCode; }
            set { fGroupCode = value; }
        }
        public string Name
        {
            get { return fName; }
            set { fName = value; }
        }
        public string Title
        {
            get { return fTitle; }
            // Raises OnTitleChanged on every assignment, even when the new title equals the old
            // one.
            set
            {
                fTitle = value;
                TitleChangedImp(fTitle);
            }
        }
        public string Value
        {
            get { return fValue; }
            // Raises OnValueChanged on every assignment, equal or not, but leaves the ValueChanged
            // flag alone; that flag changes only through its own setter.
            set
            {
                fValue = value;
                ValueChangedImp(fValue);
            }
        }
        public string DefaultValue
        {
            get { return fDefaultValue; }
            set { fDefaultValue = value; }
        }
        public TValueType ValueType
        {
            get { return fValueType; }
            set { fValueType = value; }
        }
        /// <summary>
        /// No setter, so the list object is fixed, but its contents can still change.
        /// AddOptionValue appends without checking for duplicate names.
        /// </summary>
        public List<ILBOMSettingOptionValue> OptionValueList
        {
            get { return fOptionValueList; }
        }

        public bool ShowOnMainScreen
        {
            get { return fShowOnMainScreen; }
            set { fShowOnMainScreen = value; }
        }

        public bool Editable
        {
            get { return fEditable; }
            // Raises OnEditableChanged with the new flag on every assignment.
            set
            {
                fEditable = value;
                EditableChangedImp(fEditable);
            }
        }
        public bool MustField
        {
            get { return fMustField; }
            // Setting true also forces ShowOnMainScreen to true. Setting false leaves
            // ShowOnMainScreen as it was, so the order of these two assignments matters.
            set { fMustField = value; if (fMustField) fShowOnMainScreen = true; }
        }
        public bool ShowOnCustomPropertiesMatchScreen
        {
            get { return fShowOnCustomPropertiesMatchScreen; }
            set { fShowOnCustomPropertiesMatchScreen = value; }
        }
        public bool HasButton
        {
            get { return fHasButton; }
            set { fHasButton = value; }
        }

        public bool ValueChanged
        {
            get { return fValueChanged; }
            set { fValueChanged = value; }
        }
        public bool DontShowOnMainScreen
        {
            // Stored apart from ShowOnMainScreen; neither setter changes the other.
            get { return fDontShowOnMainScreen; }
            set { fDontShowOnMainScreen = value; }
        }

        public TSettingOptionType SettingOptionType
        {
            get { return fSettingOptionType; }
            set { fSettingOptionType = value; }
        }
        public string LabelHint
        {
            get { return fLabelHint; }
            set { fLabelHint = value; }
        }
        #endregion

        #region Events
        /// <summary>
        /// C# lets only the declaring class raise an event, so the public Imp methods below are how
        /// other code triggers these.
        /// </summary>
        public event SettingOptionButtonClick OnButtonClick;
        public event SettingOptionCustomLeave OnLeave;
        public event SettingOptionValueChanged OnValueChanged;
        public event SettingOptionTitleChanged OnTitleChanged;
        public event SettingOptionPreviewKeyDown OnPreviewKeyDown;
        public event SettingOptionEditableChanged OnEditableChanged;
        #endregion

        /// <summary>
        /// Builds the value with Name, Title and Value and appends it. Setting Title there raises
        /// that value's own OnTitleChanged, which has no handlers yet.
        /// </summary>
        public ILBOMSettingOptionValue AddOptionValue(string pName, string pTitle, string pValue)
        {
            ILBOMSettingOptionValue lBOMSettingOptionValue = new LBOMSettingOptionValue();
            lBOMSettingOptionValue.Name = pName;
            lBOMSettingOptionValue.Title = pTitle;
            lBOMSettingOptionValue.Value = pValue;
            fOptionValueList.Add(lBOMSettingOptionValue);
            return lBOMSettingOptionValue;
        }
        public void ButtonClickImp(object sender, System.EventArgs e)
        {
            // The null check skips raising when no handler is attached; this is the same in each
            // Imp method.
            if (OnButtonClick != null)
                OnButtonClick(sender, e);
        }
        public void LeaveImp(object sender, System.EventArgs e)
        {
            if (OnLeave != null)
                OnLeave(sender, e);
        }
        public void ValueChangedImp(string pValue)
        {
            if (OnValueChanged != null)
                OnValueChanged(pValue);
        }
        public void EditableChangedImp(bool pValue)
        {
            if (OnEditableChanged != null)
                OnEditableChanged(pValue);
        }
        public void TitleChangedImp(string pTitle)
        {
            if (OnTitleChanged != null)
                OnTitleChanged(pTitle);
        }
        public void PreviewKeyDownImp(object sender, System.EventArgs e)
        {
            if (OnPreviewKeyDown != null)
                OnPreviewKeyDown(sender, e);
        }

    }
}
