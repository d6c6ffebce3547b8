/*
 * Exercises CClient over a loopback connection. The tests check byte-level frame layout in both
 * directions, that Send fails once the connection is gone, and that OnClose or OnError is raised.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Interface;
using NetMessage;
using Xunit;

namespace GolfStar.Tests
{
	public class ClientTests
	{
		[Fact]
		public void FramesGoBothWaysAndCloseEndsSending()
		{
			using (Loopback wire = new Loopback())
			{
				int closed = 0;
				wire.Client.OnClose += (sender, e) => closed++;

				// Length 3 is passed with a five-byte array, and the server receives only the
				// first 3 bytes.
				Assert.True(wire.Client.Send(20000, 3, 21005, new byte[] { 7, 8, 9, 0, 0 }));
				byte[] frame = Loopback.Read(wire.Server, CClient.HEADER_SIZE + 3);
				// The header is little-endian: 20000 is 0x4E20 (20 4E), then length 3, then 21005
				// is 0x520D (0D 52), followed by the three data bytes.
				Assert.Equal(new byte[] { 0x20, 0x4e, 3, 0, 0x0d, 0x52, 7, 8, 9 }, frame);

				// Type 0x2710 (10000), length 2, protocol 0x2EE2 (12002), then two data bytes. The
				// client exposes only the protocol id, the length and the data.
				wire.Server.Send(new byte[] { 0x10, 0x27, 2, 0, 0xe2, 0x2e, 5, 6 });
				CPacket packet = Loopback.Receive(wire.Client);
				Assert.Equal(12002, packet.MSGID);
				Assert.Equal(2, packet.DATA_LEN);
				Assert.Equal(5, packet.data[0]);
				Assert.Equal(6, packet.data[1]);
				Assert.Null(wire.Client.PopPacket());

				wire.Client.Close();
				Assert.False(wire.Client.Send(20000, 0, 21005, new byte[0]));
				// Close raises OnClose exactly once and makes later Sends return false.
				Assert.Equal(1, closed);
			}
		}

		[Fact]
		public void ServerGoingAwayRaisesClose()
		{
			using (Loopback wire = new Loopback())
			{
				ManualResetEventSlim closed = new ManualResetEventSlim();
				wire.Client.OnClose += (sender, e) => closed.Set();

				wire.Server.Close();

				// The close is raised asynchronously, so the test waits up to five seconds for it.
				Assert.True(closed.Wait(5000));
				Assert.False(wire.Client.Send(20000, 0, 21005, new byte[0]));
			}
		}

		[Fact]
		public void ConnectToClosedPortRaisesError()
		{
			// Binding to port 0 picks a free port. Stopping the listener leaves that port with
			// nothing accepting, so the connect fails.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			CClient client = new CClient();
			AsyncSocketErrorEventArgs error = null;
			client.OnError += (sender, e, serverType) => error = e;

			Assert.False(client.Connect("127.0.0.1", port));
			Assert.NotNull(error);
			Assert.IsAssignableFrom<SocketException>(error.Exception);
		}
	}
}
