// Stand-in for the game's servers (auth, game, chat, CDN), which cannot be had here.
// It listens on 127.0.0.1:PORT, prints each frame it receives, and answers a frame with the
// frames the REPLIES file lists for its protocol. It computes nothing of the game.
//
//   GameServer PORT [REPLIES]
//   REPLIES: one frame a line, "WHEN_PROTOCOL TYPE PROTOCOL HEXBODY"; '#' starts a comment
//   a frame: ushort server type, ushort body length, ushort protocol id (little-endian), then the body
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

public static class GameServer
{
	private const int HEADER_SIZE = 6;

	public static int Main(string[] args)
	{
		if (args.Length < 1)
		{
			Console.Error.WriteLine("usage: GameServer PORT [REPLIES]");
			return 2;
		}
		Dictionary<int, List<byte[]>> replies = args.Length > 1 ? ReadReplies(args[1]) : new Dictionary<int, List<byte[]>>();
		TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
		listener.Start();
		Console.WriteLine("listening on " + listener.LocalEndpoint);
		while (true)
		{
			Socket client = listener.AcceptSocket();
			Console.WriteLine("accepted " + client.RemoteEndPoint);
			Thread thread = new Thread(() => Serve(client, replies));
			thread.IsBackground = true;
			thread.Start();
		}
	}

	private static Dictionary<int, List<byte[]>> ReadReplies(string path)
	{
		Dictionary<int, List<byte[]>> replies = new Dictionary<int, List<byte[]>>();
		foreach (string raw in File.ReadAllLines(path))
		{
			string line = raw.Split('#')[0].Trim();
			if (line.Length == 0)
				continue;
			string[] parts = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			byte[] body = Convert.FromHexString(parts.Length > 3 ? parts[3] : "");
			byte[] frame = new byte[HEADER_SIZE + body.Length];
			BitConverter.GetBytes(ushort.Parse(parts[1])).CopyTo(frame, 0);
			BitConverter.GetBytes((ushort)body.Length).CopyTo(frame, 2);
			BitConverter.GetBytes(ushort.Parse(parts[2])).CopyTo(frame, 4);
			body.CopyTo(frame, HEADER_SIZE);
			int when = int.Parse(parts[0]);
			if (!replies.ContainsKey(when))
				replies[when] = new List<byte[]>();
			replies[when].Add(frame);
		}
		return replies;
	}

	private static void Serve(Socket client, Dictionary<int, List<byte[]>> replies)
	{
		using (client)
		{
			try
			{
				byte[] header = new byte[HEADER_SIZE];
				while (Read(client, header))
				{
					int type = BitConverter.ToUInt16(header, 0);
					byte[] body = new byte[BitConverter.ToUInt16(header, 2)];
					int protocol = BitConverter.ToUInt16(header, 4);
					if (!Read(client, body))
						break;
					Console.WriteLine("recv type=" + type + " protocol=" + protocol + " length=" + body.Length + " body=" + Convert.ToHexString(body));
					List<byte[]> frames;
					if (replies.TryGetValue(protocol, out frames))
					{
						foreach (byte[] frame in frames)
						{
							client.Send(frame);
							Console.WriteLine("sent protocol=" + BitConverter.ToUInt16(frame, 4) + " length=" + (frame.Length - HEADER_SIZE));
						}
					}
				}
			}
			catch (SocketException e)
			{
				Console.WriteLine("connection error: " + e.Message);
			}
			Console.WriteLine("closed " + client.RemoteEndPoint);
		}
	}

	private static bool Read(Socket socket, byte[] buffer)
	{
		int read = 0;
		while (read < buffer.Length)
		{
			int count = socket.Receive(buffer, read, buffer.Length - read, SocketFlags.None);
			if (count == 0)
				return false;
			read += count;
		}
		return true;
	}
}
