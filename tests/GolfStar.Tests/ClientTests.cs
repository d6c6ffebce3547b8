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
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			CClient client = new CClient();
			int closed = 0;
			client.OnClose += (sender, e) => closed++;

			Assert.True(client.Connect("127.0.0.1", port));
			using (Socket server = listener.AcceptSocket())
			{
				Assert.True(client.Send(20000, 3, 21005, new byte[] { 7, 8, 9, 0, 0 }));
				byte[] frame = Net.Read(server, CClient.HEADER_SIZE + 3);
				Assert.Equal(new byte[] { 0x20, 0x4e, 3, 0, 0x0d, 0x52, 7, 8, 9 }, frame);

				server.Send(new byte[] { 0x10, 0x27, 2, 0, 0xe2, 0x2e, 5, 6 });
				CPacket packet = Net.Receive(client);
				Assert.Equal(12002, packet.MSGID);
				Assert.Equal(2, packet.DATA_LEN);
				Assert.Equal(5, packet.data[0]);
				Assert.Equal(6, packet.data[1]);
				Assert.Null(client.PopPacket());

				client.Close();
				Assert.False(client.Send(20000, 0, 21005, new byte[0]));
				Assert.Equal(1, closed);
			}
			listener.Stop();
		}

		[Fact]
		public void ServerGoingAwayRaisesClose()
		{
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			CClient client = new CClient();
			ManualResetEventSlim closed = new ManualResetEventSlim();
			client.OnClose += (sender, e) => closed.Set();

			client.Connect("127.0.0.1", ((IPEndPoint)listener.LocalEndpoint).Port);
			listener.AcceptSocket().Close();
			listener.Stop();

			Assert.True(closed.Wait(5000));
			Assert.False(client.Send(20000, 0, 21005, new byte[0]));
		}

		[Fact]
		public void ConnectToClosedPortRaisesError()
		{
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
