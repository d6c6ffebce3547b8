/*
 * Decodes the auth server's answer to the connect request: ParseByteStream reads a one-byte ack
 * and then a ushort err from offset 0. A decoding exception is caught and passed to ErrorOccured
 * tagged AUTH_ANS_CONNECT_AUTH, so it does not reach the caller.
 */
using System;
using System.Xml.Serialization;
using System.Net.Sockets;
using Interface;
using NetMessage;

namespace NetMessage
{
	public class	sAUTH_ANS_CONNECT_AUTH:AsyncSocketClass
	{
		public byte	ack;
		public ushort	err;

		public sAUTH_ANS_CONNECT_AUTH(AsyncSocketErrorEventHandler handler) 
		{
			OnError					+= handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int offset = (int)0;
			try 		
			{

			CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
			CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
			

			}
		catch (Exception E)
			{
			AsyncSocketErrorEventArgs tmpArg = new AsyncSocketErrorEventArgs((int)eSERVER_AUTH_ANS.AUTH_ANS_CONNECT_AUTH, E.ToString(),E);
			ErrorOccured(tmpArg);

			}
		}
	}
}
