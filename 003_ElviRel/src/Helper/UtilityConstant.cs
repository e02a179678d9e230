/*
 * Shared date patterns for JSON and a backslash-led suffix for the config file path.
 */
namespace ElviRel.Helper
{
    public static class UtilityConstant
    {
        public const string DateTimeFormat = "yyyy-MM-dd HH:mm:ss";
        public const string DateFormat = "yyyy-MM-dd";
        public const string ConfigFilePathPostFix = @"\DATA\sp.nshc";
    }
}
