using System;
using Interface;

namespace NetMessage
{
	public class sGAME_REQ_SPIDER_REWARD : AsyncSocketClass
	{
		public byte[] eventCode;
		public byte recvType;
		public int rewardCount;
		public byte[][] rewardId;

		public sGAME_REQ_SPIDER_REWARD(AsyncSocketErrorEventHandler handler)
		{
			eventCode = new byte[Global.ITEM_CONSTANT_ARRAY_11];
			Array.Clear(eventCode, 0, Global.ITEM_CONSTANT_ARRAY_11);
			rewardId = new byte[20][];
			for (int i = 0; i < 20; i++)
			{
				rewardId[i] = new byte[7];
			}
			this.OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[Global.MAX_STREAM_SIZE];
			int pos = 0;
			Array.Clear(stream, 0, Global.MAX_STREAM_SIZE);

			try
			{
				CONVERT_DATA.MultiByteToStream(ref stream, ref pos, eventCode, Global.ITEM_CONSTANT_ARRAY_11);
				CONVERT_DATA.ByteToStream(ref stream, ref pos, recvType);
				CONVERT_DATA.IntToStream(ref stream, ref pos, rewardCount);
				for (int i = 0; i < 20; i++)
				{
					CONVERT_DATA.MultiByteToStream(ref stream, ref pos, rewardId[i], Global.ITEM_CONSTANT_ARRAY_11);
				}
				if (!client.Send((int)eSERVER_TYPE.SERVER_GAME, pos, (int)eSERVER_GAME_REQ.GAME_REQ_SPIDER_REWARD, stream))
				{
					throw new Exception(CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_SPIDER_REWARD, e.ToString(), e);
				ErrorOccured(args);
			}
		}
	}
}
