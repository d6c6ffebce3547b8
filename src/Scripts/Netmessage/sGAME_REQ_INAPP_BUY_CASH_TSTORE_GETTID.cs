/*
 * Asks the game server for a transaction id before a purchase of this store type. It writes shopId
 * and a 128-byte product_id into a zeroed buffer and sends them with the
 * GAME_REQ_INAPP_BUY_CASH_TSTORE_GETTID id. The answer layout in
 * sGAME_ANS_INAPP_BUY_CASH_TSTORE_GETTID returns tid and product_id at 128 bytes each. Errors are
 * reported through ErrorOccured.
 */
using System;
using System.Xml.Serialization;
using System.Net.Sockets;
using Interface;
using NetMessage;

namespace NetMessage
{
	public class	sGAME_REQ_INAPP_BUY_CASH_TSTORE_GETTID:AsyncSocketClass
	{
		public int	shopId;
		public byte[]	product_id;

		public sGAME_REQ_INAPP_BUY_CASH_TSTORE_GETTID(AsyncSocketErrorEventHandler handler) 
		{
			product_id = new byte[128];
			System.Array.Clear(product_id, 0, (int)128);
			OnError				+= handler;
		} 
		
		public void	MakeByteStream(CClient client)
		{ 
			byte[] stream = new byte[10240];
			int _offset = (int)0;
			System.Array.Clear(stream, 0, (int)10240);

			try
			{
				CONVERT_DATA.IntToStream(ref stream, ref _offset, shopId);
				CONVERT_DATA.MultiByteToStream(ref stream, ref _offset, product_id, 128);

				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, _offset, (int)eSERVER_GAME_REQ.GAME_REQ_INAPP_BUY_CASH_TSTORE_GETTID, stream))
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
			}
			catch (Exception E)
			{
				AsyncSocketErrorEventArgs tmpArg = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_INAPP_BUY_CASH_TSTORE_GETTID, E.ToString(), E);
				ErrorOccured(tmpArg);
			}
		}
	}
}
