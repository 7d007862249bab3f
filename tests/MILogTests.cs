/*
 * Exercises the static MILog wrapper by running logging calls and inspecting the events they leave
 * in log4net's memory appender. Each test goes through Run, which calls Init with a logger name,
 * takes the one appender that exists afterward, and pops the events the calls produced. Tests
 * check levels, rendered text, logger names and exceptions, and that failing calls are absorbed
 * inside MILog.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using log4net;
using log4net.Appender;
using log4net.Core;
using Xunit;

namespace ZalriLia.Logs.Tests
{
    public class MILogTests
    {
        /// <summary>
        /// Ascending severity, the order in which Plain and the per-level tests make their calls,
        /// so event sequences can be compared to it directly.
        /// </summary>
        private static readonly Level[] Levels = { Level.Debug, Level.Info, Level.Warn, Level.Error, Level.Fatal };

        // Init builds log4net's appenders anew, so the memory appender is taken after it.
        private static LoggingEvent[] Run(string name, Action calls)
        {
            MILog.Init(name);
            // Single throws unless exactly one appender exists, so the test fails if the
            // repository holds anything but the memory appender.
            var appender = (MemoryAppender)LogManager.GetRepository(typeof(MILog).Assembly).GetAppenders().Single();
            calls();
            // Returns the captured events and empties the appender, so each Run sees only its own
            // calls.
            return appender.PopAllEvents();
        }

        private static void Plain()
        {
            MILog.Debug("d");
            MILog.Info("i");
            MILog.Warn("w");
            MILog.Error("e");
            MILog.Fatal("f");
        }

        [Fact]
        public void InitTakesTheNamedLoggerAndInitAgainReplacesIt()
        {
            Assert.Equal("First", Assert.Single(Run("First", () => MILog.Info("one"))).LoggerName);
            // A second Init must switch the logger, so this event carries the name Second, not
            // First.
            var second = Assert.Single(Run("Second", () => MILog.Info("two")));
            Assert.Equal("Second", second.LoggerName);
            Assert.Equal("two", second.RenderedMessage);
        }

        [Fact]
        public void ConfiguredLevelOfANamedLoggerFiltersMessages()
        {
            // Expects the logger named Quiet to drop Debug and Info, so only the three higher
            // levels reach the appender.
            var events = Run("Quiet", Plain);
            Assert.Equal(new[] { Level.Warn, Level.Error, Level.Fatal }, events.Select(e => e.Level));
        }

        [Fact]
        public void PlainMessagesAtEachLevel()
        {
            var events = Run("Tests", Plain);
            Assert.Equal(Levels, events.Select(e => e.Level));
            Assert.Equal(new[] { "d", "i", "w", "e", "f" }, events.Select(e => e.RenderedMessage));
            Assert.All(events, e => Assert.Equal("Tests", e.LoggerName));
        }

        [Fact]
        public void MessagesWithExceptionAtEachLevel()
        {
            var exception = new InvalidOperationException("boom");
            var events = Run("Tests", () =>
            {
                MILog.Debug("m", exception);
                MILog.Info("m", exception);
                MILog.Warn("m", exception);
                MILog.Error("m", exception);
                MILog.Fatal("m", exception);
            });
            Assert.Equal(Levels, events.Select(e => e.Level));
            Assert.All(events, e => Assert.Same(exception, e.ExceptionObject));
            Assert.All(events, e => Assert.Equal("m", e.RenderedMessage));
        }

        [Fact]
        public void FormattedMessagesAtEachLevel()
        {
            var events = Run("Tests", () =>
            {
                // Four calls per level with one to four arguments, so each level yields a, ab, abc
                // and abcd in turn.
                MILog.DebugFormat("{0}", "a"); MILog.DebugFormat("{0}{1}", "a", "b"); MILog.DebugFormat("{0}{1}{2}", "a", "b", "c"); MILog.DebugFormat("{0}{1}{2}{3}", "a", "b", "c", "d");
                MILog.InfoFormat("{0}", "a"); MILog.InfoFormat("{0}{1}", "a", "b"); MILog.InfoFormat("{0}{1}{2}", "a", "b", "c"); MILog.InfoFormat("{0}{1}{2}{3}", "a", "b", "c", "d");
                MILog.WarnFormat("{0}", "a"); MILog.WarnFormat("{0}{1}", "a", "b"); MILog.WarnFormat("{0}{1}{2}", "a", "b", "c"); MILog.WarnFormat("{0}{1}{2}{3}", "a", "b", "c", "d");
                MILog.ErrorFormat("{0}", "a"); MILog.ErrorFormat("{0}{1}", "a", "b"); MILog.ErrorFormat("{0}{1}{2}", "a", "b", "c"); MILog.ErrorFormat("{0}{1}{2}{3}", "a", "b", "c", "d");
                MILog.FatalFormat("{0}", "a"); MILog.FatalFormat("{0}{1}", "a", "b"); MILog.FatalFormat("{0}{1}{2}", "a", "b", "c"); MILog.FatalFormat("{0}{1}{2}{3}", "a", "b", "c", "d");
            });
            Assert.Equal(Levels.SelectMany(l => Enumerable.Repeat(l, 4)), events.Select(e => e.Level));
            Assert.Equal(Levels.SelectMany(l => new[] { "a", "ab", "abc", "abcd" }), events.Select(e => e.RenderedMessage));
        }

        [Fact]
        public void FormattedMessagesWithProviderAtEachLevel()
        {
            // With a comma as decimal separator, 1.5m renders as 1,5 only if the provider is
            // passed through; a period-separated culture would give 1.5.
            var comma = new NumberFormatInfo { NumberDecimalSeparator = "," };
            var events = Run("Tests", () =>
            {
                MILog.DebugFormat(comma, "{0}", 1.5m);
                MILog.InfoFormat(comma, "{0}", 1.5m);
                MILog.WarnFormat(comma, "{0}", 1.5m);
                MILog.ErrorFormat(comma, "{0}", 1.5m);
                MILog.FatalFormat(comma, "{0}", 1.5m);
            });
            Assert.Equal(Levels, events.Select(e => e.Level));
            Assert.All(events, e => Assert.Equal("1,5", e.RenderedMessage));
        }

        [Fact]
        public void FailuresInsideACallDoNotReachTheCaller()
        {
            // Here {1} has only one argument, so formatting fails. The call must not throw, and
            // the test expects an event whose text reports the formatting exception instead.
            var logged = Assert.Single(Run("Tests", () => MILog.InfoFormat("{1}", "a")));
            Assert.Contains("Exception during StringFormat", logged.RenderedMessage);

            // As before Init: with no logger every call fails inside and must swallow it.
            typeof(MILog).GetField("log", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            // Calls every public static method except Init, passing {0} for string parameters and
            // null for all others, so exceptions and providers are null too. Any exception
            // escaping MILog would surface through Invoke and fail the test.
            foreach (var method in typeof(MILog).GetMethods(BindingFlags.Public | BindingFlags.Static).Where(m => m.Name != "Init"))
            {
                method.Invoke(null, method.GetParameters().Select(p => p.ParameterType == typeof(string) ? "{0}" : null).ToArray());
            }
        }
    }
}
