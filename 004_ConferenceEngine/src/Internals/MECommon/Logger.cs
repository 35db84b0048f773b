/*
 * Routes log messages at eight levels to one shared IDebugLogging sink. Each instance fixes a
 * category once and forwards to the static methods, which pass through the private Log overloads;
 * exceptions are logged as their ToString text. Until instance is assigned, every message is
 * dropped. Any exception the sink throws is swallowed, so a failing sink never raises into the
 * caller.
 */
using System;
using MediaEngineLib;

namespace ConferenceEngine.Internals.MECommon
{
    class Logger
    {
        private readonly string m_category;

        /// <summary>
        /// Set from inside the assembly and read only by Log; it is shared by every Logger.
        /// </summary>
        internal static IDebugLogging instance { private get; set; }

        /// <summary>
        /// A string is used as the category directly; any other object contributes its runtime
        /// type's full name. So new Logger(this) in a subclass logs under the subclass name. A null
        /// category throws NullReferenceException.
        /// </summary>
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

        /// <summary>
        /// Never adds a stack dump; the two-argument overload is needed for that.
        /// </summary>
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
            Logger.Log(DVLogLevel.DVLL_Fatal, category, message, false);
        }

        public static void Fatal(object category, Exception exception)
        {
            Logger.Log(DVLogLevel.DVLL_Fatal, category, exception);
        }

        public static void Critical(object category, string message)
        {
            Logger.Log(DVLogLevel.DVLL_Critical, category, message, false);
        }

        public static void Critical(object category, Exception exception)
        {
            Logger.Log(DVLogLevel.DVLL_Critical, category, exception);
        }

        public static void Error(object category, string message)
        {
            Logger.Log(DVLogLevel.DVLL_Error, category, message, false);
        }

        public static void Error(object category, Exception exception)
        {
            Logger.Log(DVLogLevel.DVLL_Error, category, exception);
        }

        public static void Warn(object category, string message)
        {
            Logger.Log(DVLogLevel.DVLL_Warn, category, message, false);
        }

        public static void Notice(object category, string message)
        {
            Logger.Log(DVLogLevel.DVLL_Notice, category, message, false);
        }

        public static void Info(object category, string message)
        {
            Logger.Log(DVLogLevel.DVLL_Info, category, message, false);
        }

        public static void Debug(object category, string message)
        {
            Logger.Log(DVLogLevel.DVLL_Debug, category, message, false);
        }

        public static void Debug(object category, string message, bool dumpStack)
        {
            Logger.Log(DVLogLevel.DVLL_Debug, category, message, dumpStack);
        }

        public static void Trace(object category, string message)
        {
            Logger.Log(DVLogLevel.DVLL_Trace, category, message, false);
        }

        private static void Log(DVLogLevel level, object category, Exception exception)
        {
            // Exceptions go through the string path with no stack dump; a null exception throws
            // here.
            Logger.Log(level, category, exception.ToString(), false);
        }

        private static void Log(DVLogLevel level, object category, string message, bool dumpStack)
        {
            // Same resolution as the constructor, applied again because static callers pass raw
            // category objects.
            string s_category = (category is string) ? (string)category : category.GetType().FullName;
            // Appends one line per frame of the current stack, each giving line number, method and
            // file name. Without debug symbols the line number is 0 and the file name is empty.
            if (dumpStack) {
                var st = new System.Diagnostics.StackTrace(true);
                for (int j = 0; j < st.FrameCount; j++) {
                    var f = st.GetFrame(j);
                    string line = " " + f.GetFileLineNumber() + ": " + f.GetMethod() + ": " + f.GetFileName();
                    message += "\n" + line;
                }
            }
            // The stack dump is built before this check, so that work is done even when there is
            // no sink.
            if (instance == null) {
                return;
            }
            // Sink failures are discarded, so an error in the sink never reaches the code being
            // logged.
            try {
                instance.Log(level, s_category, message);
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Returns the lowercase name of a level, and debug for any unlisted value.
        /// </summary>
        private static String ErrorLevelToString(DVLogLevel level)
        {
            switch (level)
            {
                case DVLogLevel.DVLL_Fatal:
                    return "fatal";
                case DVLogLevel.DVLL_Critical:
                    return "critical";
                case DVLogLevel.DVLL_Error:
                    return "error";
                case DVLogLevel.DVLL_Warn:
                    return "warn";
                case DVLogLevel.DVLL_Notice:
                    return "notice";
                case DVLogLevel.DVLL_Info:
                    return "info";
                case DVLogLevel.DVLL_Debug:
                    return "debug";
                case DVLogLevel.DVLL_Trace:
                    return "trace";
                default:
                    return "debug";
            }
        }
    }
}
