/*
 * Initializes the logger named Example, then logs an info, a formatted debug, an error carrying a
 * caught exception, and a warning.
 */
using System;
using System.Globalization;
using ZalriLia.Logs;

MILog.Init("Example");
MILog.Info("Example started");
MILog.DebugFormat(CultureInfo.InvariantCulture, "Loaded {0} items in {1} s", 3, 1.5);
try
{
    throw new InvalidOperationException("Something went wrong");
}
catch (Exception ex)
{
    MILog.Error("Caught an exception", ex);
}
MILog.Warn("Example finished");
