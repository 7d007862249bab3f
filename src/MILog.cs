/*
 * Wraps one shared log4net logger in static methods for the debug, info, warn, error and fatal
 * levels, each with plain, exception and format-string overloads. Init must run first: it loads
 * the log4net configuration and stores the named logger that every other method writes through.
 * Each method forwards its arguments unchanged to the matching log4net call inside a try with an
 * empty catch. Any exception from logging is discarded and never reaches the caller. That includes
 * the null reference from calling before Init, so such calls simply log nothing.
 */
using System;
namespace ZalriLia.Logs
{
    public static class MILog
    {
        /// <summary>
        /// Shared by every method below; it stays null until Init assigns it, and each later Init
        /// call replaces it.
        /// </summary>
        private static log4net.ILog log;

        /// <summary>
        /// Calling Init again reruns the configuration and rebinds the logger to the new name, so
        /// later calls from anywhere in the process go to that logger.
        /// </summary>
        public static void Init(String name)
        {
            // With no arguments, XmlConfigurator reads the log4net section of the application's
            // configuration file, which sets which levels and appenders are active.
            log4net.Config.XmlConfigurator.Configure();
            // Loggers with the same name come back as the same instance, so any other code asking
            // log4net for this name shares its settings.
            log = log4net.LogManager.GetLogger(name);
        }

        /// <summary>
        /// Passes the exception to log4net beside the message, so appenders can render its details
        /// with the entry.
        /// </summary>
        public static void Debug(object message, Exception exception)
        {
            // The empty catch in each method means a failing appender, bad format or missing
            // logger is silently dropped instead of reaching the caller.
            try
            {
                log.Debug(message, exception);
            }
            catch { }
        }

        public static void Debug(object message)
        {
            try
            {
                log.Debug(message);
            }
            catch { }
        }

        /// <summary>
        /// The provider controls culture-sensitive formatting of the arguments, for example whether
        /// 1.5 renders with a point or a comma.
        /// </summary>
        public static void DebugFormat(IFormatProvider provider, String format, params object[] args)
        {
            try
            {
                log.DebugFormat(provider, format, args);
            }
            catch { }
        }

        /// <summary>
        /// Arguments fill the placeholders by index: a format of "{0} of {1} in {2}" with 3, 10 and
        /// "batch" yields "3 of 10 in batch".
        /// </summary>
        public static void DebugFormat(String format, object arg0, object arg1, object arg2)
        {
            try
            {
                log.DebugFormat(format, arg0, arg1, arg2);
            }
            catch { }
        }

        public static void DebugFormat(String format, object arg0, object arg1)
        {
            try
            {
                log.DebugFormat(format, arg0, arg1);
            }
            catch { }
        }

        /// <summary>
        /// With a single argument, "Loaded {0}" and 42 yields "Loaded 42".
        /// </summary>
        public static void DebugFormat(String format, object arg0)
        {
            try
            {
                log.DebugFormat(format, arg0);
            }
            catch { }
        }

        /// <summary>
        /// The params overload takes any number of arguments, including an already built array,
        /// which fills the placeholders in order.
        /// </summary>
        public static void DebugFormat(String format, params object[] args)
        {
            try
            {
                log.DebugFormat(format, args);
            }
            catch { }
        }

        /// <summary>
        /// Error and its overloads mirror the Debug group and differ only in the level recorded.
        /// </summary>
        public static void Error(object message, Exception exception)
        {
            try
            {
                log.Error(message, exception);
            }
            catch { }
        }

        public static void Error(object message)
        {
            try
            {
                log.Error(message);
            }
            catch { }
        }

        /// <summary>
        /// Like the other provider overloads, this one hands the provider to log4net unchanged.
        /// </summary>
        public static void ErrorFormat(IFormatProvider provider, String format, params object[] args)
        {
            try
            {
                log.ErrorFormat(provider, format, args);
            }
            catch { }
        }

        public static void ErrorFormat(String format, object arg0, object arg1, object arg2)
        {
            try
            {
                log.ErrorFormat(format, arg0, arg1, arg2);
            }
            catch { }
        }

        public static void ErrorFormat(String format, object arg0, object arg1)
        {
            try
            {
                log.ErrorFormat(format, arg0, arg1);
            }
            catch { }
        }

        public static void ErrorFormat(String format, object arg0)
        {
            try
            {
                log.ErrorFormat(format, arg0);
            }
            catch { }
        }

        public static void ErrorFormat(String format, params object[] args)
        {
            try
            {
                log.ErrorFormat(format, args);
            }
            catch { }
        }

        /// <summary>
        /// Fatal is the highest of the five levels, so its entries pass most level thresholds set
        /// in the configuration.
        /// </summary>
        public static void Fatal(object message, Exception exception)
        {
            try
            {
                log.Fatal(message, exception);
            }
            catch { }
        }

        public static void Fatal(object message)
        {
            try
            {
                log.Fatal(message);
            }
            catch { }
        }

        /// <summary>
        /// Same forwarding as DebugFormat with a provider, but at the fatal level.
        /// </summary>
        public static void FatalFormat(IFormatProvider provider, String format, params object[] args)
        {
            try
            {
                log.FatalFormat(provider, format, args);
            }
            catch { }
        }

        public static void FatalFormat(String format, object arg0, object arg1, object arg2)
        {
            try
            {
                log.FatalFormat(format, arg0, arg1, arg2);
            }
            catch { }
        }

        public static void FatalFormat(String format, object arg0, object arg1)
        {
            try
            {
                log.FatalFormat(format, arg0, arg1);
            }
            catch { }
        }

        public static void FatalFormat(String format, object arg0)
        {
            try
            {
                log.FatalFormat(format, arg0);
            }
            catch { }
        }

        public static void FatalFormat(String format, params object[] args)
        {
            try
            {
                log.FatalFormat(format, args);
            }
            catch { }
        }

        /// <summary>
        /// Info overloads follow the same pattern; whether an entry appears depends on the level
        /// configured when Init ran.
        /// </summary>
        public static void Info(object message, Exception exception)
        {
            try
            {
                log.Info(message, exception);
            }
            catch { }
        }

        public static void Info(object message)
        {
            try
            {
                log.Info(message);
            }
            catch { }
        }

        /// <summary>
        /// The provider shapes argument formatting only; the level check is still made by log4net.
        /// </summary>
        public static void InfoFormat(IFormatProvider provider, String format, params object[] args)
        {
            try
            {
                log.InfoFormat(provider, format, args);
            }
            catch { }
        }

        public static void InfoFormat(String format, object arg0, object arg1, object arg2)
        {
            try
            {
                log.InfoFormat(format, arg0, arg1, arg2);
            }
            catch { }
        }

        public static void InfoFormat(String format, object arg0, object arg1)
        {
            try
            {
                log.InfoFormat(format, arg0, arg1);
            }
            catch { }
        }

        public static void InfoFormat(String format, object arg0)
        {
            try
            {
                log.InfoFormat(format, arg0);
            }
            catch { }
        }

        public static void InfoFormat(String format, params object[] args)
        {
            try
            {
                log.InfoFormat(format, args);
            }
            catch { }
        }

        /// <summary>
        /// Warn sits between info and error in level, and its overloads mirror the other groups.
        /// </summary>
        public static void Warn(object message, Exception exception)
        {
            try
            {
                log.Warn(message, exception);
            }
            catch { }
        }

        public static void Warn(object message)
        {
            try
            {
                log.Warn(message);
            }
            catch { }
        }

        /// <summary>
        /// Same forwarding as the other provider overloads, at the warn level.
        /// </summary>
        public static void WarnFormat(IFormatProvider provider, String format, params object[] args)
        {
            try
            {
                log.WarnFormat(provider, format, args);
            }
            catch { }
        }

        public static void WarnFormat(String format, object arg0, object arg1, object arg2)
        {
            try
            {
                log.WarnFormat(format, arg0, arg1, arg2);
            }
            catch { }
        }

        public static void WarnFormat(String format, object arg0, object arg1)
        {
            try
            {
                log.WarnFormat(format, arg0, arg1);
            }
            catch { }
        }

        public static void WarnFormat(String format, object arg0)
        {
            try
            {
                log.WarnFormat(format, arg0);
            }
            catch { }
        }

        /// <summary>
        /// As in the other groups, a mismatch between placeholders and arguments never surfaces
        /// here, because the empty catch discards any exception.
        /// </summary>
        public static void WarnFormat(String format, params object[] args)
        {
            try
            {
                log.WarnFormat(format, args);
            }
            catch { }
        }
    }
}
