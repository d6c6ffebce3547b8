/*
 * Decodes the auth server's login answer into public fields, reading from offset 0 in this order:
 * ack, err, an 18-char loginId, guestlogin, a 32-byte authKey and a uint securityKey. The
 * constructor sizes loginId and authKey to exactly the lengths the decoder reads, and the decoder
 * fills them in place. A failure anywhere in the sequence is reported through ErrorOccured with
 * the AUTH_ANS_LOGIN_AUTH id.
 */
using System;
using System.Xml.Serialization;
using System.Net.Sockets;
using Interface;
using NetMessage;

namespace NetMessage
{
	public class	sAUTH_ANS_LOGIN_AUTH:AsyncSocketClass
	{
		public byte	ack;
		public ushort	err;
		public char[]	loginId;
		public byte	guestlogin;
		public byte[]	authKey;
		public uint	securityKey;

		public sAUTH_ANS_LOGIN_AUTH(AsyncSocketErrorEventHandler handler) 
		{
			loginId = new char[18];
			authKey = new byte[32];
			System.Array.Clear(loginId, 0, (int)18);
			System.Array.Clear(authKey, 0, (int)32);
			OnError					+= handler;
		} 
		public void ParseByteStream(ref byte[] stream)
		{
			int offset = (int)0;
			try 		
			{
		

			CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
			CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
			CONVERT_DATA.StreamToChar(ref stream, ref offset, ref loginId, 18);
			CONVERT_DATA.StreamToByte(ref stream, ref offset, ref guestlogin);
			CONVERT_DATA.StreamToMultiByte(ref stream, ref offset, ref authKey, 32);
			CONVERT_DATA.StreamToUInt(ref stream, ref offset, ref securityKey);
			

			}
		catch (Exception E)
			{
			AsyncSocketErrorEventArgs tmpArg = new AsyncSocketErrorEventArgs((int)eSERVER_AUTH_ANS.AUTH_ANS_LOGIN_AUTH, E.ToString(),E);
			ErrorOccured(tmpArg);

			}
		}
	}
}
