using System;
using log4net;

namespace Utility
{
    /// <summary>
    /// Error log of the data, business and UI layers, written through log4net; each layer has a
    /// logger of its own name so the log4net settings can route them apart.
    /// </summary>
    public static class LogHelper
    {
        private static ILog dataLog = LogManager.GetLogger("DataError");
        private static ILog businessLog = LogManager.GetLogger("BusinessError");
        private static ILog uiLog = LogManager.GetLogger("UIError");
        private static ILog normLog = LogManager.GetLogger("NormError");

        public static void DataError(string description, Exception ex)
        {
            dataLog.Error(description, ex);
        }

        public static void DataError(string description)
        {
            dataLog.Error(description);
        }

        public static void BusinessError(string description, Exception ex)
        {
            businessLog.Error(description, ex);
        }

        public static void UIError(string description, Exception ex)
        {
            uiLog.Error(description, ex);
        }

        public static void UIError(string description)
        {
            uiLog.Error(description);
        }

        public static void NormError(string description, Exception ex)
        {
            normLog.Error(description, ex);
        }
    }
}
