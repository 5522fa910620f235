/*
 * Checks BradetoTcpClient against a loopback listener. A packet queued right after Open reaches
 * the accepted peer. When that peer then closes with a zero linger while sends are still queued,
 * the client reports the link closed.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using BRADETO.Com;
using BRADETO.Common;
using Xunit;

namespace BRADETO.Tests
{
    /// <summary>BradetoTcpClient against a listener on this machine.</summary>
    public class TcpClientTests
    {
        [Fact]
        public void APacketSentRightAfterOpenArrivesAndAResetPeerClosesTheLink()
        {
            // Port 0 lets the system pick a free port, which is read back for RemotePort.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            // The small buffer lets the thousand 1 KiB sends fill it, so that a send is still
            // waiting when the reset comes.
            listener.Server.ReceiveBufferSize = 1024;
            listener.Start();
            BradetoTcpClient client = new BradetoTcpClient();
            client.RemotePort = ((IPEndPoint)listener.LocalEndpoint).Port;
            int sent = 0;
            client.DataSentEvent += d => Interlocked.Increment(ref sent);
            client.Open();
            byte[] hello = Encoding.ASCII.GetBytes("hello");
            client.DataSend(new DataPacket(hello.Length, hello));
            using (TcpClient peer = listener.AcceptTcpClient())
            {
                NetworkStream stream = peer.GetStream();
                stream.ReadTimeout = 5000;
                byte[] b = new byte[5];
                // Read can return fewer bytes than asked, so the loop runs until all 5 have
                // arrived or the 5-second timeout throws.
                for (int n = 0; n < 5; )
                    n += stream.Read(b, n, 5 - n);
                Assert.Equal("hello", Encoding.ASCII.GetString(b));

                // Far more than the small buffers hold, so that a send waits when the peer resets.
                byte[] block = new byte[1024];
                for (int i = 0; i < 1000; i++)
                    client.DataSend(new DataPacket(block.Length, block));
                ModemStackTests.WaitFor(() => sent >= 3, 10);
                Thread.Sleep(200);
                // A zero linger makes the dispose at the end of the block send a reset instead of
                // a normal close.
                peer.LingerState = new LingerOption(true, 0);
            }
            ModemStackTests.WaitFor(() => !client.IsOpen, 10);   // the reset closed the link
            client.Destroy();
            listener.Stop();
        }
    }
}
