/*
 * Decodes the auth server's answer about an earlier account. After ack and err it reads
 * condidateUid as a long, an 18-char loginId, star as an int and level as a byte. Each field
 * starts where the previous read left the offset, so the order here must match the sender's layout
 * exactly. Errors are reported through ErrorOccured with the AUTH_ANS_PREVIOUS_ACCOUNT_INFO id.
 */
using System;
using System.Xml.Serialization;
using System.Net.Sockets;
using Interface;
using NetMessage;

namespace NetMessage
{
	public class	sAUTH_ANS_PREVIOUS_ACCOUNT_INFO:AsyncSocketClass
	{
		public byte	ack;
		public ushort	err;
		public long	condidateUid;
		public char[]	loginId;
		public int star;
		public byte	level;

		public sAUTH_ANS_PREVIOUS_ACCOUNT_INFO(AsyncSocketErrorEventHandler handler) 
		{
			loginId = new char[18];
			System.Array.Clear(loginId, 0, (int)18);
			OnError					+= handler;
		} 
		public void ParseByteStream(ref byte[] stream)
		{
			int offset = (int)0;
			try 		
			{
		

			CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
			CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
			CONVERT_DATA.StreamToLong(ref stream, ref offset, ref condidateUid);
			CONVERT_DATA.StreamToChar(ref stream, ref offset, ref loginId, 18);
			CONVERT_DATA.StreamToInt(ref stream, ref offset, ref star);
			CONVERT_DATA.StreamToByte(ref stream, ref offset, ref level);

			}
		catch (Exception E)
			{
			AsyncSocketErrorEventArgs tmpArg = new AsyncSocketErrorEventArgs((int)eSERVER_AUTH_ANS.AUTH_ANS_PREVIOUS_ACCOUNT_INFO, E.ToString(),E);
			ErrorOccured(tmpArg);

			}
		}
	}
}
