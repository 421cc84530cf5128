/*
 * Routes messages to one shared log4net logger through static methods. Constructing an instance
 * loads the log4net configuration from the given file, so build one before relying on that
 * configuration.
 */
using System;
using log4net;
using System.IO;
using System.Reflection;
using log4net.Config;

namespace clHttpControl
{
    public class LogHelper
    {
        /// <summary>
        /// Initialized in the static field initializer, so the declaring type is LogHelper and
        /// every entry shares that one logger name.
        /// </summary>
        private static ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        public LogHelper(string path)
        {
            FileInfo fi = new FileInfo(path);
            DOMConfigurator.Configure(fi);
        }

        public static void Error(string description, Exception ex)
        {
            log.Error(description, ex);
        }

        public static void Error(string description)
        {
            log.Error(description);
        }

        public static void Info(string description)
        {
            log.Info(description);
        }

        public static void Debug(string description, Exception ex)
        {
            log.Debug(description, ex);
        }

        public static void Debug(string description)
        {
            log.Debug(description);
        }
    }
}
