/*
 * Builds and sends the spider reward request: a fixed eventCode block, a recvType byte, an int
 * rewardCount, then twenty reward id blocks of MAX_SPIDER_REWARDID_SIZE bytes each. Every block
 * length comes from SIZE_DEFINE, so the payload size does not depend on the data.
 */
using System;
using Interface;

namespace NetMessage
{
	public class sGAME_REQ_SPIDER_REWARD : AsyncSocketClass
	{
		public byte[] eventCode;
		public byte recvType;
		public int rewardCount;
		/// <summary>
		/// Twenty rows of seven bytes each are allocated in the constructor; callers fill the rows
		/// and the event code before sending.
		/// </summary>
		public byte[][] rewardId;

		public sGAME_REQ_SPIDER_REWARD(AsyncSocketErrorEventHandler handler)
		{
			eventCode = new byte[SIZE_DEFINE.MAX_SPIDER_CODE_SIZE];
			Array.Clear(eventCode, 0, SIZE_DEFINE.MAX_SPIDER_CODE_SIZE);
			rewardId = new byte[20][];
			for (int i = 0; i < 20; i++)
			{
				rewardId[i] = new byte[7];
			}
			this.OnError += handler;
		}

		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
			int pos = 0;
			Array.Clear(stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);

			try
			{
				CONVERT_DATA.MultiByteToStream(ref stream, ref pos, eventCode, SIZE_DEFINE.MAX_SPIDER_CODE_SIZE);
				CONVERT_DATA.ByteToStream(ref stream, ref pos, recvType);
				// rewardCount is sent as given. The loop below still writes all twenty rows, so
				// unused rows go out with whatever they hold, which is zero if they were never
				// written.
				CONVERT_DATA.IntToStream(ref stream, ref pos, rewardCount);
				for (int i = 0; i < 20; i++)
				{
					CONVERT_DATA.MultiByteToStream(ref stream, ref pos, rewardId[i], SIZE_DEFINE.MAX_SPIDER_REWARDID_SIZE);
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
