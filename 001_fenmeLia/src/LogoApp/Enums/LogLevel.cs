/*
 * Log severity levels from Off upward, implicitly numbered 0 through 5.
 */
namespace fenmeLia.LogoApp.Enums
{
    public enum LogLevel
    {
        Off,
        Fatal,
        Error,
        Warning,
        Info,
        Verbose
    }
}
