using System;
using Crestron.SimplSharp;

namespace midaLio
{
    /// <summary>
    /// Class improves readability and streamlines debugging calls for the program library
    /// </summary>
    internal static class Log
    {
        #region PRIVATE METHODS

        private static string FormatMessage(string message, object[] args)
        {
            // Without arguments the message is used as given, so braces in it are not treated as
            // format items.
            return args.Length > 0 ? string.Format(message, args) : message;
        }
        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Sends a debug message to the given output
        /// </summary>
        /// <param name="output"></param>
        /// <param name="category"></param>
        /// <param name="methodName"></param>
        /// <param name="message"></param>
        /// <param name="args"></param>
        public static void LogDebugTo(Action<string> output, string category, string methodName, string message, params object[] args)
        {
            var msg = FormatMessage(message, args);

            // Output goes to the supplied action, which must not be null.
            output(string.Format("Zenvatix Debug:{0} - {1}: {2}", category, methodName, msg));
        }

        /// <summary>
        /// Logs a debug notice when enabled
        /// </summary>
        /// <param name="enabled"></param>
        /// <param name="category"></param>
        /// <param name="methodName"></param>
        /// <param name="message"></param>
        /// <param name="args"></param>
        public static void LogDebugIf(bool enabled, string category, string methodName, string message, params object[] args)
        {
            // Returns before formatting, so a disabled call does not evaluate the format.
            if (!enabled) return;

            var msg = FormatMessage(message, args);
            // Debug messages are written at notice level with the same prefix as LogDebugTo.
            ErrorLog.Notice(string.Format("Zenvatix Debug:{0} - {1}: {2}", category, methodName, msg));
        }

        /// <summary>
        /// Logs an error
        /// </summary>
        /// <param name="category"></param>
        /// <param name="methodName"></param>
        /// <param name="message"></param>
        /// <param name="args"></param>
        public static void LogError(string category, string methodName, string message, params object[] args)
        {
            var msg = FormatMessage(message, args);
            // Uses the "Zenvatix:" prefix, while the debug methods use "Zenvatix Debug:".
            ErrorLog.Error(string.Format("Zenvatix:{0} - {1}: {2}", category, methodName, msg));
        }

        /// <summary>
        /// Logs a warning
        /// </summary>
        /// <param name="category"></param>
        /// <param name="methodName"></param>
        /// <param name="message"></param>
        /// <param name="args"></param>
        public static void LogWarn(string category, string methodName, string message, params object[] args)
        {
            var msg = FormatMessage(message, args);
            ErrorLog.Warn(string.Format("Zenvatix:{0} - {1}: {2}", category, methodName, msg));
        }

        /// <summary>
        /// Logs a notice
        /// </summary>
        /// <param name="category"></param>
        /// <param name="methodName"></param>
        /// <param name="message"></param>
        /// <param name="args"></param>
        public static void LogInfo(string category, string methodName, string message, params object[] args)
        {
            var msg = FormatMessage(message, args);
            ErrorLog.Notice(string.Format("Zenvatix:{0} - {1}: {2}", category, methodName, msg));
        }

        /// <summary>
        /// Trace output; does nothing
        /// </summary>
        /// <param name="category"></param>
        /// <param name="methodName"></param>
        /// <param name="message"></param>
        /// <param name="args"></param>
        public static void LogTrace(string category, string methodName, string message, params object[] args)
        {
        }

        #endregion
    }
}
