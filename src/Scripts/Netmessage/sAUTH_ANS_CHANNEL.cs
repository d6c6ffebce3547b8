/*
 * Decodes the auth server's channel answer. The caller passes the received payload to
 * ParseByteStream, which fills the public fields in wire order. It reads ack and err first, then
 * an index, a 32-byte address and a port for the first endpoint, then the same three fields for
 * the chat endpoint. Any exception during decoding is caught and reported through ErrorOccured
 * with the AUTH_ANS_CHANNEL id. Fields read before the failure keep their new values and the rest
 * stay unchanged.
 */
using System;
using System.Xml.Serialization;
using System.Net.Sockets;
using Interface;
using NetMessage;

namespace NetMessage
{
	public class	sAUTH_ANS_CHANNEL:AsyncSocketClass
	{
		public byte	ack;
		public ushort	err;
		public byte	idx;
		public byte[]	ip;
		public ushort	port;
		public byte	chatIdx;
		public byte[]	chatIp;
		public ushort	chatPort;

		public sAUTH_ANS_CHANNEL(AsyncSocketErrorEventHandler handler) 
		{
			ip = new byte[32];
			chatIp = new byte[32];
			System.Array.Clear(ip, 0, (int)32);
			System.Array.Clear(chatIp, 0, (int)32);
			OnError					+= handler;
		} 
		public void ParseByteStream(ref byte[] stream)
		{
			int offset = (int)0;
			try 		
			{
		

			// Every call reads at the shared offset and moves it on, so these reads must stay in
			// the sender's field order.
			CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
			CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
			CONVERT_DATA.StreamToByte(ref stream, ref offset, ref idx);
			CONVERT_DATA.StreamToMultiByte(ref stream, ref offset, ref ip, 32);
			CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref port);
			CONVERT_DATA.StreamToByte(ref stream, ref offset, ref chatIdx);
			CONVERT_DATA.StreamToMultiByte(ref stream, ref offset, ref chatIp, 32);
			CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref chatPort);
			

			}
		catch (Exception E)
			{
			AsyncSocketErrorEventArgs tmpArg = new AsyncSocketErrorEventArgs((int)eSERVER_AUTH_ANS.AUTH_ANS_CHANNEL, E.ToString(),E);
			ErrorOccured(tmpArg);

			}
		}
	}
}
