/*
 * Tests BradetoModem against a scripted link that answers each command with a canned reply and
 * delivers it in packets of a chosen size. Modem holds the canned dialogue, and Answer swaps in a
 * different reply to AT+WIND? and starts a stopwatch when that query arrives, so the time-out
 * tests can measure from the query itself. WaitFor polls a condition and fails the test after a
 * deadline. Each test builds its own link and modem, calls Connect, and then watches the modem's
 * Properties or the link's ClosedEvent.
 */
using System;
using System.Diagnostics;
using System.Threading;
using BRADETO.Modem;
using Xunit;

namespace BRADETO.Tests
{
    /// <summary>
    /// BradetoModem over a DataLink, driven by the AT stack's own ProtocolManager and StringLink.
    /// </summary>
    public class ModemStackTests
    {
        /// <summary>A modem that answers the stack's dialogue; the SMS reference is 42.</summary>
        static string Modem(string command)
        {
            // Commands arrive as written, ending in "\r", so that is trimmed before matching;
            // "hello\x1A" has no "\r" and matches as it stands.
            switch (command.TrimEnd('\r'))
            {
                case "AT+WIND?": return "\r\n+WIND: 0\r\n\r\nOK\r\n";
                case "AT+CFUN=1": return "\r\nOK\r\n\r\n+WIND: 1\r\n\r\n+WIND: 4\r\n";
                case "AT+CREG=2": return "\r\nOK\r\n\r\n+CREG: 1,\"00C3\",\"5AB1\"\r\n";
                case "AT+CNMI?": return "\r\n+CNMI: 2,1,0,1,0\r\n\r\nOK\r\n";
                case "AT+CSMP?": return "\r\n+CSMP: 49,167,0,0\r\n\r\nOK\r\n";
                case "AT+CMGF?": return "\r\n+CMGF: 1\r\n\r\nOK\r\n";
                case "AT+CIMI": return "\r\n244051234567890\r\n\r\nOK\r\n";
                case "AT+CSQ": return "\r\n+CSQ: 20,0\r\n\r\nOK\r\n";
                case "AT+CPMS?": return "\r\n+CPMS: \"SM\",0,30,\"SM\",0,30,\"SM\",0,30\r\n\r\nOK\r\n";
                case "AT+COPS?": return "\r\n+COPS: 0,0,\"Operator\"\r\n\r\nOK\r\n";
                // The reply is only the "> " prompt with no OK, so the exchange continues with the
                // SMS text.
                case "AT+CMGS=0401234567": return "\r\n> ";
                // The text ends with Ctrl-Z (0x1A), and the reference 42 in this reply is the
                // value the SMS test expects in RefId.
                case "hello\x1A": return "\r\n+CMGS: 42\r\n\r\nOK\r\n";
            }
            // Any other AT command gets a bare OK; non-AT text gets null, which the link sends
            // nothing for.
            return command.StartsWith("AT") ? "\r\nOK\r\n" : null;
        }

        /// <summary>Answers AT+WIND? with the given reply and starts the stopwatch there.</summary>
        static string Answer(string command, Stopwatch sinceQuery, string windQueryReply)
        {
            // The comparison keeps the trailing "\r", unlike Modem, so only the command exactly as
            // written is intercepted.
            if (command != "AT+WIND?\r")
                return Modem(command);
            sinceQuery.Start();
            // A null reply makes the link send nothing, so the query can only end by its time-out.
            return windQueryReply;
        }

        internal static void WaitFor(Func<bool> condition, int seconds)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!condition())
            {
                // The deadline is checked before each 50 ms sleep, so a condition that is already
                // true returns at once.
                Assert.True(sw.Elapsed.TotalSeconds < seconds, "timed out");
                Thread.Sleep(50);
            }
        }

        [Fact]
        public void RepliesSplitAcrossPacketsCompleteTheInitialisation()
        {
            // A packet size of 3 splits every reply, e.g. "\r\nOK\r\n" (6 bytes) arrives as
            // "\r\nO" then "K\r\n".
            ScriptedModemLink link = new ScriptedModemLink(Modem, 3);
            BradetoModem modem = new BradetoModem(link);
            modem.Connect();

            WaitFor(() => modem.Properties.SimInitializingDone, 15);
            Assert.Equal(ModemState.GsmRegStatuses.Registered, modem.Properties.GsmRegStatus);
            Assert.Equal("244051234567890", modem.Properties.Imsi);
        }

        [Fact]
        public void SmsTextGoesOutAfterThePromptAndGetsItsReference()
        {
            ScriptedModemLink link = new ScriptedModemLink(Modem, 64);
            BradetoModem modem = new BradetoModem(link);
            BradetoSms sms = new BradetoSms("0401234567", "hello", BradetoSms.Directions.Outgoing);
            modem.Properties.OutgoingSmsQueue.AddLast(sms);
            Assert.StartsWith("Outgoing\tRef = -1,\t", sms.ToString());   // queued: no reference or IMSI yet
            modem.Connect();

            WaitFor(() => modem.Properties.SentSmsQueue.Count == 1, 20);
            Assert.True(link.SentContains("hello\x1A"));
            Assert.Equal(42, sms.RefId);
        }

        [Fact]
        public void ModemStateIsUsedByOneThreadAtATime()
        {
            ModemState state = new ModemState();
            state.RequestUsage();
            ManualResetEventSlim got = new ManualResetEventSlim();
            Thread other = new Thread(() => { state.RequestUsage(); got.Set(); state.Release(); });
            other.Start();
            // If the other thread never signals within 300 ms, its RequestUsage blocked while this
            // thread held the state.
            Assert.False(got.Wait(300), "a second thread got the state while the first held it");
            state.Release();
            Assert.True(got.Wait(5000));
            other.Join();
        }

        [Fact]
        public void CmeErrorReplyReachesTheCommandAtOnce()
        {
            Stopwatch sinceQuery = new Stopwatch();
            ScriptedModemLink link = new ScriptedModemLink(c => Answer(c, sinceQuery, "\r\n+CME ERROR: 3\r\n"), 64);
            BradetoModem modem = new BradetoModem(link);
            modem.Connect();

            // The basic initialisation fails on the error and asks for a disconnect, long before
            // the command's 3 s time-out.
            Assert.True(link.ClosedEvent.WaitOne(10000));
            // Two seconds from the query is well under the 3 s time-out, so only the error reply
            // can have closed the link this early.
            Assert.True(sinceQuery.Elapsed.TotalSeconds < 2, "closed only by the time-out");
            WaitFor(() => !modem.Properties.Connected, 2);
        }

        [Fact]
        public void TimeOutReachesTheCommandsReceiver()
        {
            Stopwatch sinceQuery = new Stopwatch();
            ScriptedModemLink link = new ScriptedModemLink(c => Answer(c, sinceQuery, null), 64);
            BradetoModem modem = new BradetoModem(link);
            modem.Connect();

            Assert.True(link.ClosedEvent.WaitOne(15000));
            // The bound sits just below 3 s, so a close that comes at the time-out passes while an
            // earlier one fails.
            Assert.True(sinceQuery.Elapsed.TotalSeconds >= 2.9, "closed before the time-out");
            WaitFor(() => !modem.Properties.Connected, 2);
        }
    }
}
