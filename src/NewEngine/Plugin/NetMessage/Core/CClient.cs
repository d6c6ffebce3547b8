/*
 * Keeps one TCP connection: Send writes whole frames from the caller's thread, while a background
 * thread reads frames into a queue that the game drains with PopPacket, one lock guarding that
 * queue. Close swaps the socket field to null atomically, so only one caller shuts the socket and
 * raises OnClose. The receive thread compares its own socket with that field to tell a failure
 * from a deliberate close or reconnect, and closes the client when the peer ends the stream.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Threading;
using NetMessage;

namespace Interface
{
	// TCP client of the game's servers. A frame is a header of three little-endian ushorts
	// (server type, body length, protocol id) followed by the body.
	public class CClient
	{
		public const int HEADER_SIZE = 6;

		public event AsyncSocketConnectEventHandler OnConnect;
		public event AsyncSocketCloseEventHandler OnClose;
		public event AsyncSocketErrorEventHandler OnError;
		public event AsyncSocketLogEventHandler OnLog;
		public event AsyncSocketSendEventHandler OnSend;

		private Socket m_Socket;
		private string m_Host;
		private int m_Port;
		private Queue<CPacket> m_ReceiveQueue = new Queue<CPacket>();

		public bool Connect(string host, int port)
		{
			// Drops any earlier connection first, raising OnClose for it before the new one
			// starts.
			Close();
			m_Host = host;
			m_Port = port;
			Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			try
			{
				socket.Connect(host, port);
			}
			catch (Exception e)
			{
				socket.Close();
				RaiseError(new AsyncSocketErrorEventArgs(0, "connect " + host + ":" + port + " failed: " + e.Message, e));
				return false;
			}
			m_Socket = socket;
			// The thread gets this socket itself rather than the field, so after a reconnect it
			// can see by comparison that it was replaced.
			Thread thread = new Thread(() => Receive(socket));
			thread.IsBackground = true;
			thread.Start();
			// Raised on the caller's thread after the receive thread started, so a frame may
			// already be queued; CGameMain sends its first request from here.
			if (OnConnect != null)
				OnConnect(this, new AsyncSocketConnectionEventArgs(host, port));
			return true;
		}

		public bool Send(int serverType, int length, int protocol, byte[] stream)
		{
			Socket socket = m_Socket;
			// A body over 65535 bytes cannot fit the ushort length field; a longer stream is
			// allowed, and only its first length bytes are sent.
			if (socket == null || length < 0 || length > ushort.MaxValue || stream == null || stream.Length < length)
				return false;

			byte[] frame = new byte[HEADER_SIZE + length];
			int pos = 0;
			// Server type, length, protocol: the same order in which Receive reads the header.
			CONVERT_DATA.UShortToStream(ref frame, ref pos, (ushort)serverType);
			CONVERT_DATA.UShortToStream(ref frame, ref pos, (ushort)length);
			CONVERT_DATA.UShortToStream(ref frame, ref pos, (ushort)protocol);
			Buffer.BlockCopy(stream, 0, frame, pos, length);
			try
			{
				// The lock keeps frames sent from two threads from interleaving on the wire.
				lock (socket)
					socket.Send(frame);
			}
			catch (Exception e)
			{
				RaiseError(new AsyncSocketErrorEventArgs(protocol, "send failed: " + e.Message, e));
				return false;
			}
			if (OnSend != null)
				OnSend(this, new AsyncSocketSendEventArgs(serverType, protocol, length));
			return true;
		}

		// the oldest received frame, or null when none waits
		public CPacket PopPacket()
		{
			lock (m_ReceiveQueue)
				return m_ReceiveQueue.Count > 0 ? m_ReceiveQueue.Dequeue() : null;
		}

		public void Close()
		{
			Socket socket = Interlocked.Exchange(ref m_Socket, null);
			if (socket == null)
				return;
			try
			{
				// Shutdown throws when the connection is already gone; Close must still run after
				// it.
				socket.Shutdown(SocketShutdown.Both);
			}
			catch (SocketException)
			{
			}
			// Closing makes the receive thread's blocked read fail; since m_Socket is already
			// null, that thread reports no error and does not close again.
			socket.Close();
			if (OnClose != null)
				OnClose(this, new AsyncSocketConnectionEventArgs(m_Host, m_Port));
		}

		private void Receive(Socket socket)
		{
			byte[] header = new byte[HEADER_SIZE];
			try
			{
				while (ReadFully(socket, header, HEADER_SIZE))
				{
					int pos = 0;
					ushort serverType = 0, length = 0, protocol = 0;
					CONVERT_DATA.StreamToUShort(ref header, ref pos, ref serverType);
					CONVERT_DATA.StreamToUShort(ref header, ref pos, ref length);
					CONVERT_DATA.StreamToUShort(ref header, ref pos, ref protocol);

					CPacket packet = new CPacket();
					// packet.data has a fixed capacity; a longer body ends the connection through
					// the catch below instead of overrunning it.
					if (length > packet.data.Length)
						throw new Exception("frame " + protocol + " of " + length + " bytes is over " + packet.data.Length);
					// The peer closing in the middle of a body ends the loop without an error.
					if (!ReadFully(socket, packet.data, length))
						break;
					packet.LEN = (short)(HEADER_SIZE + length);
					packet.MSGID = (short)protocol;
					packet.DATA_LEN = (short)length;
					lock (m_ReceiveQueue)
						m_ReceiveQueue.Enqueue(packet);
					// OnLog runs on the receive thread, not on the thread that polls PopPacket.
					if (OnLog != null)
						OnLog(this, new AsyncSocketLogEventArgs("recv type=" + serverType + " protocol=" + protocol + " length=" + length));
				}
			}
			catch (Exception e)
			{
				// Only failures of the current socket are reported; those caused by Close or a
				// reconnect are not.
				if (m_Socket == socket)
					RaiseError(new AsyncSocketErrorEventArgs(0, "receive failed: " + e.Message, e));
			}
			if (m_Socket == socket)
				Close();
		}

		private static bool ReadFully(Socket socket, byte[] buffer, int length)
		{
			int read = 0;
			while (read < length)
			{
				int count = socket.Receive(buffer, read, length - read, SocketFlags.None);
				// Zero bytes means the peer closed the stream; whatever part of a header or body
				// was read is dropped.
				if (count == 0)
					return false;
				read += count;
			}
			return true;
		}

		private void RaiseError(AsyncSocketErrorEventArgs e)
		{
			// Every error is raised with the server type derived from its protocol, so
			// socket-level errors with protocol 0 report server 0.
			if (OnError != null)
				OnError(this, e, e.ServerType);
		}
	}
}
