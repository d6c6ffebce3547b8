/*
 * Decodes the game server's answer to a transaction-id request. After ack and err it copies 128
 * bytes into tid and then 128 bytes into product_id. Both buffers are allocated and zeroed at that
 * size in the constructor, matching the fixed lengths the decoder reads. Failures go to
 * ErrorOccured with the GAME_ANS_INAPP_BUY_CASH_TSTORE_GETTID id.
 */
using System;
using System.Xml.Serialization;
using System.Net.Sockets;
using Interface;
using NetMessage;

namespace NetMessage
{
	public class	sGAME_ANS_INAPP_BUY_CASH_TSTORE_GETTID:AsyncSocketClass
	{
		public byte	ack;
		public ushort	err;
		public byte[]	tid;
		public byte[]	product_id;

		public sGAME_ANS_INAPP_BUY_CASH_TSTORE_GETTID(AsyncSocketErrorEventHandler handler) 
		{
			tid = new byte[128];
			System.Array.Clear(tid, 0, (int)128);
			product_id = new byte[128];
			System.Array.Clear(product_id, 0, (int)128);
			OnError				+= handler;
		} 
		
		public void ParseByteStream(ref byte[] stream)
		{
			int offset = (int)0;
			try 		
			{

			CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
			CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
			CONVERT_DATA.StreamToMultiByte(ref stream, ref offset, ref tid, 128);
			CONVERT_DATA.StreamToMultiByte(ref stream, ref offset, ref product_id, 128);
			

			}
		catch (Exception E)
			{
			AsyncSocketErrorEventArgs tmpArg = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_INAPP_BUY_CASH_TSTORE_GETTID, E.ToString(),E);
			ErrorOccured(tmpArg);
			}
		}
	}
}
