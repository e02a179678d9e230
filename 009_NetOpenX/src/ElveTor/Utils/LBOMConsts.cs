/*
 * Holds shared constants: pixel sizes and positions for settings controls, separator strings for
 * settings text, registry value names and a helper executable's file name.
 */
namespace ElveTor.Utils
{
    public static class LBOMConsts
    {
        /// <summary>
        /// The label spans X 0 to 125; the text box at X 127 with width 173 leaves a 2-pixel gap
        /// and ends at 300.
        /// </summary>
        public const int SettingUILabelWidth = 125;
        public const int SettingUILabelLocationX = 0;
        public const int SettingUILabelLocationY = 3;

        /// <summary>
        /// A 22-pixel square button placed at X 279.
        /// </summary>
        public const int SettingUIButtonWidth = 22;
        public const int SettingUIButtonHeight = 22;
        public const int SettingUIButtoLocationX = 279;
        public const int SettingUIButtoLocationY = 0;

        public const int SettingUITextBoxWidth = 173;
        public const int SettingUITextBoxLocationX = 127;
        public const int SettingUITextBoxLocationY = 0;

        public const int SettingUICheckBoxWidth = 301;
        public const int SettingUICheckBoxLocationX = 0;
        public const int SettingUICheckBoxLocationY = 2;

        public const int SettingUIRadioGroupWidth = 298;
        public const int SettingUIRadioGroupDefaultHeight = 15;
        public const int SettingUIRadioGroupHeightPerRadioButton = 28;
        public const int SettingUIRadioGroupLocationX = 2;
        public const int SettingUIRadioGroupLocationY = 3;
        public const int SettingUIRadioGroupRadioButtonLocationX = 5;

        public const int SettingUIRichTextBoxWidth = 298;
        public const int SettingUIRichTextBoxHeight = 50;
        public const int SettingUIRichTextBoxLocationX = 2;
        public const int SettingUIRichTextBoxLocationY = 22;

        public const int SettingUIOptionPanelWidth = 305;
        public const int SettingUIOptionPanelHeight = 23;
        public const int SettingUIOptionPanelAdditionalHeight = 5;

        /// <summary>
        /// Expander spacing per side, in pixels: padding is 5 above and below with none at the
        /// sides; margin is 3 left and right and 5 above and below.
        /// </summary>
        public const int SettingUIExpanderDefaultHeight = 10;
        public const int SettingUIExpanderInnerPanelPaddingLeft = 0;
        public const int SettingUIExpanderInnerPanelPaddingTop = 5;
        public const int SettingUIExpanderInnerPanelPaddingRight = 0;
        public const int SettingUIExpanderInnerPanelPaddingBottom = 5;
        public const int SettingUIExpanderMarginLeft = 3;
        public const int SettingUIExpanderMarginTop = 5;
        public const int SettingUIExpanderMarginRight = 3;
        public const int SettingUIExpanderMarginBottom = 5;

        /// <summary>
        /// None of these four strings contains another, so splitting on one never cuts through the
        /// others.
        /// </summary>
        public const string RegistryKeyValeDelimeter = "#~#";
        public const string SettingOptionPartDelimeter = "#$$#";
        public const string SettingOptionValuePartDelimeter = "#%%#";
        public const string SettingOptionGroupDelimeter = "#¨#";

        /// <summary>
        /// Registry value names; ExtractorSelection is read by TaskpaneHostUI and compared with an
        /// extractor's ExtractorId.
        /// </summary>
        public const string RegistrySettingOptionKey = "LBOMSettingOption";
        public const string RegistryExtractorSelectionKey = "ExtractorSelection";


        /// <summary>
        /// Static rather than const, so it can be reassigned at run time.
        /// </summary>
        public static string NetOpenXBridgeFileName = "BelriLor.exe";
    }
}
