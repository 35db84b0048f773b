/*
 * Routes log messages from callers to a single static IDebugLogging sink, tagging each with a
 * category string and a DVLogLevel. Instance methods carry a category fixed at construction and
 * forward to the matching static methods, which choose the level and funnel into one private Log
 * overload. That overload turns the category into a string and calls the sink only once the
 * internal instance property has been set; before that, messages are dropped. Exceptions thrown by
 * the sink are swallowed, so a failing sink does not reach the caller.
 */
using System;
using System.Threading;

using MediaEngineLib;

namespace Shared.Logger
{
    public class Logger
    {
        public static string CompanyName { get; set; }

        public static string ProductName { get; set; }

        /// <summary>
        /// Resolves the category once: a string is used as given, a Type gives its full name, and
        /// any other object gives the full name of its runtime type, so new
        /// Logger(typeof(AddressBook)) and new Logger(someAddressBook) log under the same category.
        /// </summary>
        public Logger(object category)
        {
            if (category is string)
            {
                this.m_category = (string)category;
            }
            else if (category is Type)
            {
                this.m_category = (category as Type).FullName;
            }
            else
            {
                this.m_category = category.GetType().FullName;
            }
        }

        /// <summary>
        /// Category string handed to every static call by the instance methods below.
        /// </summary>
        internal string m_category;

        public void fatal(string message)
        {
            Fatal(m_category, message);
        }

        public void fatal(Exception exception)
        {
            Fatal(m_category, exception);
        }

        public void critical(string message)
        {
            Critical(m_category, message);
        }

        public void critical(Exception exception)
        {
            Critical(m_category, exception);
        }

        public void error(string message)
        {
            Error(m_category, message);
        }

        public void error(Exception exception)
        {
            Error(m_category, exception);
        }

        /// <summary>
        /// With a list, message is a composite format string; the one-argument error overload
        /// passes braces through untouched because it never reaches string.Format.
        /// </summary>
        public void error(string message, params object[] list)
        {
            Error(m_category, message, list);
        }

        public void warn(string message)
        {
            Warn(m_category, message);
        }

        public void notice(string message)
        {
            Notice(m_category, message);
        }

        public void info(string message)
        {
            Info(m_category, message);
        }

        public void debug(string message)
        {
            Debug(m_category, message);
        }

        public void debug(string message, params object[] list)
        {
            Debug(m_category, message, list);
        }

        public void threadDebug(string message)
        {
            ThreadDebug(m_category, message);
        }

        public void threadDebug(string message, params object[] list)
        {
            ThreadDebug(m_category, message, list);
        }

        public void trace(string message)
        {
            Trace(m_category, message);
        }

        public static void Fatal(object category, string message)
        {
            Log(DVLogLevel.DVLL_Fatal, category, message);
        }

        public static void Fatal(object category, Exception exception)
        {
            Log(DVLogLevel.DVLL_Fatal, category, exception);
        }

        public static void Critical(object category, string message)
        {
            Log(DVLogLevel.DVLL_Critical, category, message);
        }

        public static void Critical(object category, Exception exception)
        {
            Log(DVLogLevel.DVLL_Critical, category, exception);
        }

        public static void Error(object category, string message)
        {
            Log(DVLogLevel.DVLL_Error, category, message);
        }

        public static void Error(object category, Exception exception)
        {
            Log(DVLogLevel.DVLL_Error, category, exception);
        }

        public static void Error(object category, string message, params object[] list)
        {
            Log(DVLogLevel.DVLL_Error, category, message, list);
        }

        public static void Warn(object category, string message)
        {
            Log(DVLogLevel.DVLL_Warn, category, message);
        }

        public static void Notice(object category, string message)
        {
            Log(DVLogLevel.DVLL_Notice, category, message);
        }

        public static void Info(object category, string message)
        {
            Log(DVLogLevel.DVLL_Info, category, message);
        }

        public static void Debug(object category, string message)
        {
            Log(DVLogLevel.DVLL_Debug, category, message);
        }

        public static void Debug(object category, string message, params object[] list)
        {
            Log(DVLogLevel.DVLL_Debug, category, message, list);
        }

        /// <summary>
        /// Prefixes the managed thread id at debug level, so "start" logged on thread 7 becomes "
        /// [7] start".
        /// </summary>
        public static void ThreadDebug(object category, string message)
        {
            Log(DVLogLevel.DVLL_Debug, category, " [" + Thread.CurrentThread.ManagedThreadId + "] " + message);
        }

        /// <summary>
        /// The prefix is joined before formatting, so only placeholders in message are filled from
        /// list.
        /// </summary>
        public static void ThreadDebug(object category, string message, params object[] list)
        {
            Log(DVLogLevel.DVLL_Debug, category, " [" + Thread.CurrentThread.ManagedThreadId + "] " + message, list);
        }

        public static void Trace(object category, string message)
        {
            Log(DVLogLevel.DVLL_Trace, category, message);
        }

        /// <summary>
        /// Logs the exception's ToString text, which includes its type, message and stack trace.
        /// </summary>
        public static void Log(DVLogLevel level, object category, Exception exception)
        {
            Log(level, category, exception.ToString());
        }

        /// <summary>
        /// Formats first, for example "{0} of {1}" with 3 and 5 becomes "3 of 5", then passes the
        /// text to the private overload.
        /// </summary>
        public static void Log(DVLogLevel level, object category, string message, params object[] list)
        {
            Log(level, category, string.Format(message, list));
        }

        /// <summary>
        /// Returns the sink's compressed in-memory log, or an empty array when no sink is set, when
        /// the sink returns something other than a byte array, or when it throws; callers never get
        /// null.
        /// </summary>
        public static byte[] InMemoryLogCompressed
        {
            get
            {
                if (instance == null)
                {
                    return new byte[0];
                }
                try
                {
                    byte[] compressedLog = instance.InMemoryLogCompressed as byte[];
                    return (compressedLog != null) ? compressedLog : new byte[0];
                }
                catch (Exception e)
                {

                }
                return new byte[0];
            }
        }

        /// <summary>
        /// Sink for all logging, settable from inside the assembly but readable only within this
        /// class; while it is null every Log call does nothing.
        /// </summary>
        internal static IDebugLogging instance
        {
            private get;
            set;
        }

        /// <summary>
        /// Single exit point for all levels: resolves the category the same way as the constructor,
        /// then forwards to the sink inside a try so that sink failures are discarded.
        /// </summary>
        private static void Log(DVLogLevel level, object category, string message)
        {
            string categoryString;
            if (category is string)
            {
                categoryString = (string)category;
            }
            else if (category is Type)
            {
                categoryString = (category as Type).FullName;
            }
            else
            {
                categoryString = category.GetType().FullName;
            }

            try
            {
                if (instance != null)
                {
                    instance.Log(level, categoryString, message);
                }
            }
            catch (Exception e)
            {
            }
        }

        private static string ErrorLevelToString(DVLogLevel level)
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

        /// <summary>
        /// Captures the current stack with file information and logs it at debug level, one frame
        /// per line as " line: method: file", starting with printStack itself; without debug
        /// symbols the line number is 0 and the file name is blank.
        /// </summary>
        public void printStack()
        {
            try
            {
                System.Diagnostics.StackTrace st = new System.Diagnostics.StackTrace(true);
                String stack = "";
                for (int i = 0; i < st.FrameCount; i++)
                {
                    System.Diagnostics.StackFrame sf = st.GetFrame(i);
                    String s = " " + sf.GetFileLineNumber() + ": " + sf.GetMethod() + ": " + sf.GetFileName();
                    stack = stack + "\n" + s;
                }
                debug(stack);
            }
            catch (Exception e)
            {
                // Failures while building the trace go to the console instead of the sink.
                Console.WriteLine(e);
            }
        }
    }
}
