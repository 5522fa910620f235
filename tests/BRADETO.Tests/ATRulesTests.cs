/*
 * Checks the AT stack against literal modem lines. Response builders are fed lines until a result
 * code finishes them. ATUns.Parse turns unsolicited lines into typed objects or throws. StringLink
 * cuts a raw byte stream into lines. The builder tests share Feed, which also asserts that the
 * builder has finished. The splitter test drives StringLink through LoopLink, a DataLink whose
 * only input is its Receive method.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Threading;
using BRADETO.Common;
using BRADETO.Protocols;
using BRADETO.Protocols.AT;
using Xunit;

namespace BRADETO.Tests
{
    /// <summary>The AT stack's rules: response builders, unsolicited parsers and the line splitter.</summary>
    public class ATRulesTests
    {
        /// <summary>
        /// Feeds the lines in order and returns the finished Response. It fails the test if the
        /// last line did not complete the builder, so each call also checks that the response was
        /// closed where expected.
        /// </summary>
        static ProtocolRsp Feed(ProtocolRspBuilder builder, params string[] lines)
        {
            foreach (string line in lines)
                builder.Feed(line);
            // A builder that is still waiting has no finished Response to return, so doneness is
            // asserted before it is read.
            Assert.True(builder.IsDone);
            return builder.Response;
        }

        [Fact]
        public void ResultCodesEndEveryCommand()
        {
            Assert.IsType<ATRspEmpty>(Feed(new ATRspBuilderEmpty(), "OK"));
            // A result code ends any builder, even one whose own reply line never came: the CSQ
            // builder given only ERROR yields ATRspERROR.
            Assert.IsType<ATRspERROR>(Feed(new ATRspBuilderCSQ(), "ERROR"));
            // The number after the colon is kept as ErrorId, for +CME and +CMS alike.
            Assert.Equal(10, ((ATRspCMEERROR)Feed(new ATRspBuilderCIMI(), "+CME ERROR: 10")).ErrorId);
            Assert.Equal(500, ((ATRspCMSERROR)Feed(new ATRspBuilderCMGS(), "+CMS ERROR: 500")).ErrorId);
        }

        [Fact]
        public void BuildersTakeTheirOwnLinesAndLeaveOthers()
        {
            ATRspCSQ csq = (ATRspCSQ)Feed(new ATRspBuilderCSQ(), "+CSQ: 20,99", "OK");
            Assert.Equal(20, csq.Rssi);
            Assert.Equal(99, csq.Ber);

            // The operator format field 2 maps to OperatorFormats.Numeric, and the quoted name is
            // kept without its quotes.
            ATRspCOPS cops = (ATRspCOPS)Feed(new ATRspBuilderCOPS(true), "+COPS: 0,2,\"24405\"", "OK");
            Assert.Equal(ATRspCOPS.OperatorFormats.Numeric, cops.OperatorFormat);
            Assert.Equal("24405", cops.OperatorName);

            // The reply holds three memory triples; MsgMem[0] takes the first, with used 3 of
            // total 30.
            ATRspCPMS cpms = (ATRspCPMS)Feed(new ATRspBuilderCPMS(true), "+CPMS: \"SM\",3,30,\"SM\",3,30,\"SM\",3,30", "OK");
            Assert.Equal(3, cpms.MsgMem[0].Used);
            Assert.Equal(30, cpms.MsgMem[0].Total);

            Assert.Equal(17, ((ATRspCMGS)Feed(new ATRspBuilderCMGS(), "+CMGS: 17", "OK")).Mr);
            Assert.Equal("244051234567890", ((ATRspCIMI)Feed(new ATRspBuilderCIMI(), "244051234567890", "OK")).Imsi);

            // Lines that are not the command's own leave the bare OK.
            Assert.IsType<ATRspEmpty>(Feed(new ATRspBuilderCIMI(), "12AB", "OK"));
            // The prefix is the command's own, but a format the builder does not take leaves the
            // response empty.
            Assert.IsType<ATRspEmpty>(Feed(new ATRspBuilderCOPS(true), "+COPS: 0,7,\"x\"", "OK"));
            // A +CPMS line offered to the CSQ builder is passed over, so only OK is left.
            Assert.IsType<ATRspEmpty>(Feed(new ATRspBuilderCSQ(), "+CPMS: 1,2", "OK"));
        }

        [Fact]
        public void PromptIsTheModemsGreaterThanAndSpace()
        {
            ATRspBuilderGreaterThan builder = new ATRspBuilderGreaterThan();
            // A reply line that arrives before the prompt must not finish the builder; only the ">
            // " line does.
            builder.Feed("+CMGS: 1");
            Assert.False(builder.IsDone);
            Assert.IsType<ATRspGreaterThan>(Feed(builder, "> "));
        }

        [Fact]
        public void ReadSmsKeepsEveryBodyLineAndTheUtcTimeWhateverTheCulture()
        {
            // The culture is switched to en-US, whose default date order is not the reply's
            // yy/MM/dd. A parse that leaned on the current culture would therefore not give 1 May
            // 2024. The finally block restores the culture so that later tests on this thread keep
            // theirs.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            try
            {
                ATRspCMGR cmgr = (ATRspCMGR)Feed(new ATRspBuilderCMGR(),
                    "+CMGR: \"REC UNREAD\",\"+358401234567\",,\"24/05/01,12:30:00+10\"", "CFGPC=1234", "CFGDL=Hall", "OK");
                Assert.Equal("+358401234567", cmgr.Sms.Phone);
                // The two body lines after the header are joined with CRLF into one text, so the
                // body keeps every line and not just the last.
                Assert.Equal("CFGPC=1234\r\nCFGDL=Hall", cmgr.Sms.Text);
                // +10 quarter hours is UTC+2:30.
                Assert.Equal(new DateTime(2024, 5, 1, 10, 0, 0, DateTimeKind.Utc), cmgr.Sms.TimeStamp.ToUniversalTime());

                ATUnsCDS cds = (ATUnsCDS)ATUns.Parse("+CDS: 6,42,\"+358401234567\",145,\"24/05/01,12:30:00+10\",\"24/05/01,12:30:05-04\",0");
                Assert.Equal(42, cds.Mr);
                Assert.Equal(ATUnsCDS.Torae.international_number, cds.Tora);
                Assert.Equal(0, cds.St);
                Assert.Equal(new DateTime(2024, 5, 1, 10, 0, 0, DateTimeKind.Utc), cds.Scts.ToUniversalTime());
                // The discharge time's -04 is minus one hour in quarter hours, so 12:30:05 local
                // becomes 13:30:05 UTC.
                Assert.Equal(new DateTime(2024, 5, 1, 13, 30, 5, DateTimeKind.Utc), cds.Dt.ToUniversalTime());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void UnsolicitedParsersAcceptGoodLinesAndRefuseBadOnes()
        {
            Assert.Equal(ATUnsCREG.Statuses.RegisteredRoaming, ((ATUnsCREG)ATUns.Parse("+CREG: 5")).Status);
            Assert.Equal(ATUnsCREG.Statuses.RegisteredHomeNetwork, ((ATUnsCREG)ATUns.Parse("+CREG: 1,\"00C3\",\"5AB1\"")).Status);
            Assert.Equal(ATUnsWIND.Indications.ReadyForAllAtCommands, ((ATUnsWIND)ATUns.Parse("+WIND: 4")).Indication);
            Assert.Equal(3, ((ATUnsCMTI)ATUns.Parse("+CMTI: \"SM\",3")).Index);
            Assert.Equal("Balance 5.00 EUR", ((ATUnsCusd)ATUns.Parse("+CUSD: 2,\"Balance 5.00 EUR\",15")).Str);

            // Each of these must throw: OK is not unsolicited, 6 is not a registration status, the
            // location form needs both quoted fields, the index is missing from +CMTI, +CDS is cut
            // short, and +XYZ is unknown. ThrowsAny accepts any exception type.
            foreach (string bad in new[] { "OK", "+CREG: 6", "+CREG: 1,\"00C3\"", "+CMTI: \"SM\"", "+CDS: 6,42", "+XYZ: 1" })
                Assert.ThrowsAny<Exception>(() => ATUns.Parse(bad));
        }

        /// <summary>
        /// A DataLink that drops what is sent and ignores subscribers to its events. Text reaches
        /// StringLink only through Receive.
        /// </summary>
        class LoopLink : DataLink
        {
            public override event DataReceiver DataSentEvent { add { } remove { } }
            public override event DataReceiver DataReceivedEvent { add { } remove { } }
            public override void DataSend(DataPacket dataPacket) { }
            public override void Open() { }
            public override void Close() { }
            public override bool IsOpen { get { return true; } }
            public override int InBufferDelayValue10ms { get; set; }
            public override void Destroy() { }
            public void Receive(string text)
            {
                byte[] b = Encoding.ASCII.GetBytes(text);
                // The ASCII bytes go through the inherited DataReceived, the same route a port's
                // incoming data takes to the StringLink built on this link.
                DataReceived(new DataPacket(b.Length, b));
            }
        }

        [Fact]
        public void StringLinkSplitsLinesAtCrOrLfAndHandsThePromptOnAtOnce()
        {
            LoopLink link = new LoopLink();
            // Both CR and LF end a line, and "> " is a whole line of its own with no terminator
            // needed.
            StringLink sl = new StringLink(link, new char[] { '\r', '\n' }, new string[] { "> " });
            List<string> lines = new List<string>();
            SemaphoreSlim received = new SemaphoreSlim(0);
            // StringReceived may run on another thread. The list is therefore locked, and each
            // line releases the semaphore that the test waits on.
            sl.StringReceived = s => { lock (lines) lines.Add(s); received.Release(); };

            // The data is split across two calls, with a CR at the end of the first and an LF at
            // the start of the second. Runs of separators yield no empty lines, so only the five
            // texts reach the list.
            link.Receive("\r\n+CMTI: \"SM\",1\r");
            link.Receive("\n\r\nOK\n\rlone\rlf\n\r\n> ");
            for (int i = 0; i < 5; i++)
                Assert.True(received.Wait(2000));
            Assert.Equal(new[] { "+CMTI: \"SM\",1", "OK", "lone", "lf", "> " }, lines);

            // Only the whole prompt is handed on; text after it starts a new line.
            link.Receive(">x\r");
            Assert.True(received.Wait(2000));
            Assert.Equal(">x", lines[5]);
        }
    }
}
