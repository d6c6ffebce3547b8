/*
 * Gives tests both ends of one real TCP connection. A listener on a system-chosen loopback port
 * accepts a CClient's connection, so bytes the client sends can be read raw on the server socket,
 * and packets the client received can be polled. Dispose closes both sockets and then stops the
 * listener.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Interface;
using NetMessage;

namespace GolfStar.Tests
{
	// a CClient connected to a listener of the test's own on 127.0.0.1: the server's side of the wire
	public class Loopback : IDisposable
	{
		public readonly CClient Client = new CClient();
		public readonly Socket Server;
		/// <summary>
		/// Port 0 lets the system pick a free port, which the constructor reads back from
		/// LocalEndpoint.
		/// </summary>
		private readonly TcpListener m_Listener = new TcpListener(IPAddress.Loopback, 0);

		public Loopback()
		{
			m_Listener.Start();
			Client.Connect("127.0.0.1", ((IPEndPoint)m_Listener.LocalEndpoint).Port);
			Server = m_Listener.AcceptSocket();
			// A missing frame makes Receive throw after 5 s instead of hanging the test.
			Server.ReceiveTimeout = 5000;
		}

		public static byte[] Read(Socket socket, int length)
		{
			byte[] buffer = new byte[length];
			int read = 0;
			while (read < length)
			{
				// Receive may return fewer bytes than asked for, so the loop continues until
				// length bytes have arrived. A return of 0 means the peer closed the connection.
				int count = socket.Receive(buffer, read, length - read, SocketFlags.None);
				if (count == 0)
					throw new Exception("closed after " + read + " bytes");
				read += count;
			}
			return buffer;
		}

		// the next frame the client sent: server type, protocol id and body
		public (int type, int protocol, byte[] body) ReadFrame()
		{
			byte[] header = Read(Server, CClient.HEADER_SIZE);
			// Header layout: server type as a ushort at 0, body length at 2, protocol id at 4. The
			// body is then read to exactly that length.
			int length = BitConverter.ToUInt16(header, 2);
			return (BitConverter.ToUInt16(header, 0), BitConverter.ToUInt16(header, 4), Read(Server, length));
		}

		public static CPacket Receive(CClient client)
		{
			// 500 polls 10 ms apart, so roughly 5 s before giving up.
			for (int i = 0; i < 500; i++)
			{
				CPacket packet = client.PopPacket();
				if (packet != null)
					return packet;
				Thread.Sleep(10);
			}
			throw new TimeoutException("no frame arrived");
		}

		public void Dispose()
		{
			Client.Close();
			Server.Close();
			m_Listener.Stop();
		}
	}
}
