/*
 * Declares the shared types of the settings and extractor screens: enums for a setting's control
 * kind and group, the screen a view is opened from, the active view, a mass kind and an expander
 * kind; delegate types for a setting's events; and the interfaces that a setting, its listed
 * values, its bound control and the extractor host implement. A setting pairs each event with an
 * Imp method of the same signature, and the host gives screens the CAD application, the settings
 * screen, ERP export, view switching and a progress display.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ElveTor;
using SolidWorks.Interop.sldworks;

namespace LogoBOMExtractor.Interfaces
{
    #region Enums
    /// <summary>
    /// Which control a setting gets on the settings screen (see LBOMSettingOptionPanel.AddSettiongOption).
    /// </summary>
    public enum TValueType
    {
        vtLabel,
        vtString,
        vtInteger,
        vtDouble,
        vtDateTime,
        vtCheckBox,
        vtRadioButton,
        vtComboBox,
        vtTime,
        vtRichString,
        vtPasswordString
    }

    public enum TSettingOptionType
    {
        sotNone,
        sotGeneralSetting,
        sotParameters,
        sotCustomPropertyMatch,
        sotMainUISetting
    }

    /// <summary>
    /// The screen a view is opened from.
    /// </summary>
    public enum TLoadUISource
    {
        lusTaskpane,
        lusSettings,
        lusLogin,
        lusMain
    }

    /// <summary>
    /// ChangeExtractorUI takes one of these together with the TLoadUISource it is opened from.
    /// </summary>
    public enum TExtractorActiveUIType
    {
        eautSetting,
        eautLogin,
        eautMain
    }

    public enum TMassType
    {
        mtMass,
        mtVolume,
        mtSurfaceArea
    }

    public enum TExpanderType
    {
        etNone,
        etForGeneralSetting
    }
    #endregion

    #region Delegates
    public delegate void SettingOptionButtonClick(object sender, EventArgs e);
    public delegate void SettingOptionCustomLeave(object sender, EventArgs e);
    public delegate void SettingOptionPreviewKeyDown(object sender, EventArgs e);
    public delegate void SettingOptionValueChanged(string pValue);
    public delegate void SettingOptionTitleChanged(string pTitle);
    public delegate void SettingOptionEditableChanged(bool pValue);
    /// <summary>
    /// Unlike SettingOptionTitleChanged it also carries pName, so one handler can tell which named
    /// listed value got a new title.
    /// </summary>
    public delegate void SettingOptionValueTitleChanged(string pName, string pTitle);
    #endregion

    public interface ILBOMSettingOptionValue
    {
        string Name { get; set; }
        string Title { get; set; }
        string Value { get; set; }
        event SettingOptionValueTitleChanged OnTitleChanged;
    }

    public interface ILBOMSettingOption
    {
        string GroupCode { get; set; }
        string Name { get; set; }
        string Title { get; set; }
        string Value { get; set; }
        string DefaultValue { get; set; }
        TValueType ValueType { get; set; }
        /// <summary>
        /// Get-only: callers can change the list's contents but cannot replace the list.
        /// </summary>
        List<ILBOMSettingOptionValue> OptionValueList { get; }
        bool ShowOnMainScreen { get; set; }
        bool Editable { get; set; }
        bool MustField { get; set; }
        bool ShowOnCustomPropertiesMatchScreen { get; set; }
        bool HasButton { get; set; }
        bool ValueChanged { get; set; }
        /// <summary>
        /// Independent of ShowOnMainScreen; the interface does not keep the two flags opposite.
        /// </summary>
        bool DontShowOnMainScreen { get; set; }
        TSettingOptionType SettingOptionType { get; set; }
        string LabelHint { get; set; }

        event SettingOptionButtonClick OnButtonClick;
        event SettingOptionCustomLeave OnLeave;
        event SettingOptionValueChanged OnValueChanged;
        event SettingOptionTitleChanged OnTitleChanged;
        event SettingOptionPreviewKeyDown OnPreviewKeyDown;
        event SettingOptionEditableChanged OnEditableChanged;

        /// <summary>
        /// Each Imp method below has the signature of the event delegate it is named after, so it
        /// can be attached to a control event of that shape directly.
        /// </summary>
        ILBOMSettingOptionValue AddOptionValue(string pName, string pTitle, string pValue);
        void ButtonClickImp(object sender, EventArgs e);
        void LeaveImp(object sender, EventArgs e);
        void ValueChangedImp(string pValue);
        void EditableChangedImp(bool pValue);
        void TitleChangedImp(string pTitle);
        void PreviewKeyDownImp(object sender, EventArgs e);
    }

    /// <summary>
    /// A settings-screen control bound to one setting; the panel reads and restores its saved form.
    /// </summary>
    public interface ILBOMSettingOptionControl
    {
        string ContrtolName { get; }
        string GetValue();
        void SetRegistryValue(string pValue);
    }

    public interface ILBOMBaseExtractorUI
    {
        SldWorks SolidWorksApplication { get; }
        int ExtractorId { get; }
        BaseBOMSettingUI ExtractorSettingUI { get; }
        bool ExtractToERP(TreeView pTreeView);
        /// <summary>
        /// When pLoadUISource is omitted the caller passes lusTaskpane, since the default is
        /// compiled into each call site.
        /// </summary>
        void ChangeExtractorUI(TExtractorActiveUIType pActiveUI, TLoadUISource pLoadUISource = TLoadUISource.lusTaskpane);
        void StartProgress();
        void StopProgress();
    }

    /// <summary>
    /// Has no members; like ILBOMLoginUI it only marks a type.
    /// </summary>
    public interface ILBOMSettingUI
    {
    }

    public interface ILBOMLoginUI
    {
    }
}
