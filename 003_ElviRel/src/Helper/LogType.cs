/*
 * Severity chosen per LogMe.Add call, each gated by its own flag.
 */
namespace ElviRel.Helper
{
    public enum LogType
    {
        Error,
        Info,
        Trace
    }
}
