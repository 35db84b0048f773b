using System;
using MediaEngineLib;

namespace ConferenceEngine.Internals.MECommon
{
    class Logger
    {
        private readonly string m_category;

        internal static IDebugLogging instance { private get; set; }

        public Logger(object category)
        {
            m_category = (category is string) ? (string)category : category.GetType().FullName;
        }

        public void fatal(string message)
        {
            Logger.Fatal(m_category, message);
        }

        public void fatal(Exception exception)
        {
            Logger.Fatal(m_category, exception);
        }

        public void critical(string message)
        {
            Logger.Critical(m_category, message);
        }

        public void critical(Exception exception)
        {
            Logger.Critical(m_category, exception);
        }

        public void error(string message)
        {
            Logger.Error(m_category, message);
        }

        public void error(Exception exception)
        {
            Logger.Error(m_category, exception);
        }

        public void warn(string message)
        {
            Logger.Warn(m_category, message);
        }

        public void notice(string message)
        {
            Logger.Notice(m_category, message);
        }

        public void info(string message)
        {
            Logger.Info(m_category, message);
        }

        public void debug(string message)
        {
            Logger.Debug(m_category, message, false);
        }

        public void debug(string message, bool dumpStack)
        {
            Logger.Debug(m_category, message, dumpStack);
        }

        public void trace(string message)
        {
            Logger.Trace(m_category, message);
        }

        public static void Fatal(object category, string message)
        {
            Logger.Log(DVLogLevel.DV_LOG_FATAL, category, message, false);
        }

        public static void Fatal(object category, Exception exception)
        {
            Logger.Log(DVLogLevel.DV_LOG_FATAL, category, exception);
        }

        public static void Critical(object category, string message)
        {
            Logger.Log(DVLogLevel.DV_LOG_CRITICAL, category, message, false);
        }

        public static void Critical(object category, Exception exception)
        {
            Logger.Log(DVLogLevel.DV_LOG_CRITICAL, category, exception);
        }

        public static void Error(object category, string message)
        {
            Logger.Log(DVLogLevel.DV_LOG_ERROR, category, message, false);
        }

        public static void Error(object category, Exception exception)
        {
            Logger.Log(DVLogLevel.DV_LOG_ERROR, category, exception);
        }

        public static void Warn(object category, string message)
        {
            Logger.Log(DVLogLevel.DV_LOG_WARN, category, message, false);
        }

        public static void Notice(object category, string message)
        {
            Logger.Log(DVLogLevel.DV_LOG_NOTICE, category, message, false);
        }

        public static void Info(object category, string message)
        {
            Logger.Log(DVLogLevel.DV_LOG_INFO, category, message, false);
        }

        public static void Debug(object category, string message)
        {
            Logger.Log(DVLogLevel.DV_LOG_DEBUG, category, message, false);
        }

        public static void Debug(object category, string message, bool dumpStack)
        {
            Logger.Log(DVLogLevel.DV_LOG_DEBUG, category, message, dumpStack);
        }

        public static void Trace(object category, string message)
        {
            Logger.Log(DVLogLevel.DV_LOG_TRACE, category, message, false);
        }

        private static void Log(DVLogLevel level, object category, Exception exception)
        {
            Logger.Log(level, category, exception.ToString(), false);
        }

        private static void Log(DVLogLevel level, object category, string message, bool dumpStack)
        {
            string s_category = (category is string) ? (string)category : category.GetType().FullName;
            if (dumpStack) {
                var st = new System.Diagnostics.StackTrace(true);
                for (int j = 0; j < st.FrameCount; j++) {
                    var f = st.GetFrame(j);
                    string line = " " + f.GetFileLineNumber() + ": " + f.GetMethod() + ": " + f.GetFileName();
                    message += "\n" + line;
                }
            }
            if (instance == null) {
                return;
            }
            try {
                instance.Log(level, s_category, message);
            }
            catch (Exception) {
            }
        }

        private static String ErrorLevelToString(DVLogLevel level)
        {
            switch (level)
            {
                case DVLogLevel.DV_LOG_FATAL:
                    return "fatal";
                case DVLogLevel.DV_LOG_CRITICAL:
                    return "critical";
                case DVLogLevel.DV_LOG_ERROR:
                    return "error";
                case DVLogLevel.DV_LOG_WARN:
                    return "warn";
                case DVLogLevel.DV_LOG_NOTICE:
                    return "notice";
                case DVLogLevel.DV_LOG_INFO:
                    return "info";
                case DVLogLevel.DV_LOG_DEBUG:
                    return "debug";
                case DVLogLevel.DV_LOG_TRACE:
                    return "trace";
                default:
                    return "debug";
            }
        }
    }
}
