using System;
using System.Net.Sockets;
using System.Threading;
using Interface;
using NetMessage;

namespace GolfStar.Tests
{
	// the listener's side of the wire in the tests
	public static class Net
	{
		public static byte[] Read(Socket socket, int length)
		{
			byte[] buffer = new byte[length];
			socket.ReceiveTimeout = 5000;
			int read = 0;
			while (read < length)
			{
				int count = socket.Receive(buffer, read, length - read, SocketFlags.None);
				if (count == 0)
					throw new Exception("closed after " + read + " bytes");
				read += count;
			}
			return buffer;
		}

		public static CPacket Receive(CClient client)
		{
			for (int i = 0; i < 500; i++)
			{
				CPacket packet = client.PopPacket();
				if (packet != null)
					return packet;
				Thread.Sleep(10);
			}
			throw new TimeoutException("no frame arrived");
		}
	}
}
