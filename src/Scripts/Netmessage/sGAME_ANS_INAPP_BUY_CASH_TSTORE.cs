/*
 * Decodes the game server's purchase result for this store type by reading a one-byte ack and then
 * a ushort err from the payload start. Failures are wrapped and sent to ErrorOccured with the
 * GAME_ANS_INAPP_BUY_CASH_TSTORE id.
 */
using System;
using System.Xml.Serialization;
using System.Net.Sockets;
using Interface;
using NetMessage;
namespace NetMessage
{
	public class	sGAME_ANS_INAPP_BUY_CASH_TSTORE:AsyncSocketClass
	{

		public byte	ack;
		public ushort	err;

		public sGAME_ANS_INAPP_BUY_CASH_TSTORE(AsyncSocketErrorEventHandler handler) 
		{
			OnError				+= handler;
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
			AsyncSocketErrorEventArgs tmpArg = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_INAPP_BUY_CASH_TSTORE, E.ToString(),E);
			ErrorOccured(tmpArg);

			}
		}
	}
}
