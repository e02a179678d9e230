/*
 * Sends messages to NLog, filtered by the log flags on the parameter object reached through
 * ServiceParamManager.Self, and builds the NLog targets in code. InitializeLogConfigurations has
 * to run before logging for the console and daily file targets to receive messages. Each Add call
 * reads the flags at that moment, so changing them takes effect on the next call.
 */
using ElviRel.Managers;
using NLog;
using NLog.Config;
using NLog.Targets;
using System;

namespace ElviRel.Helper
{
    public static class LogMe
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Each level is written only when its matching flag (LogTrace, LogInfo or LogErrors) is
        /// true. A LogType value outside the three cases is dropped without output.
        /// </summary>
        public static void Add(string message, LogType _type = LogType.Info)
        {
            switch (_type)
            {
                case LogType.Trace:
                    {
                        if (ServiceParamManager.Self.Param.LogTrace)
                        {
                            logger.Trace(message);
                        }
                        break;
                    }
                case LogType.Info:
                    {
                        if (ServiceParamManager.Self.Param.LogInfo)
                        {
                            logger.Info(message);
                        }
                        break;
                    }
                case LogType.Error:
                    {
                        if (ServiceParamManager.Self.Param.LogErrors)
                        {
                            logger.Error(message);
                        }
                        break;
                    }
            }
        }
        public static void Add(Exception ex, string additionalMessage = "")
        {
            // Flattens the exception into one Error line of the form "additional > message |
            // source". With the default empty text, the line starts with " > ".
            Add(additionalMessage + " > " + ex.Message + " | " + ex.Source, LogType.Error);
        }

        public static void InitializeLogConfigurations()
        {
            // New configuration - using code
            LoggingConfiguration config = new LoggingConfiguration();

            // ------ Console
            var consoleTarget = new ColoredConsoleTarget("Console")
            {
                Layout = "${date:format=HH\\:mm\\:ss} ${level} ${message} ${exception}"
            };
            consoleTarget.RowHighlightingRules.Add(new ConsoleRowHighlightingRule() { Condition = NLog.Conditions.ConditionParser.ParseExpression("level == LogLevel.Debug"), ForegroundColor = ConsoleOutputColor.DarkYellow });
            config.AddTarget(consoleTarget);

            // ------ File
            var fileTarget = new FileTarget("FileTarget")
            {
                FileName = "${basedir}/Log/Log_${shortdate}.txt",
                Layout = "${level}|${longdate}|${message}"
            };
            // ${basedir} and ${shortdate} give one log file per day in a Log folder under the
            // application directory.
            config.AddTarget(fileTarget);
            // ------ EventLog

            var eventLogTarget = new EventLogTarget()
            {
                Name = "eventlog",
                Source = "Dorlevel Services HealthChecker",
                Log = "ElviRel",
                Layout = @"${message}${newline}${exception:format=ToString}",
            };
            config.AddTarget(eventLogTarget);




            // ------ Rules
            config.AddRuleForAllLevels(consoleTarget, "*");
            config.AddRuleForAllLevels(fileTarget, "*");


            LogManager.Configuration = config;
            // Loggers created before this point, such as the static logger field above, pick up
            // the new configuration only after this call.
            LogManager.ReconfigExistingLoggers();
        }
    }
}
