/*
 * Decodes the tournament waiting room list reply: ack, err, then exactly ten WAIT_ROOM_INFO
 * records parsed in sequence from the shared position.
 */
using System;
using Interface;

namespace NetMessage
{
	public class sGAME_ANS_WAIT_TOUR_ROOM_LIST : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		public WAIT_ROOM_INFO[] waitRoomList; // 방 정보 리스트

		public sGAME_ANS_WAIT_TOUR_ROOM_LIST(AsyncSocketErrorEventHandler handler)
		{
			// All ten entries are created up front because ParseByteStream calls into each
			// element; a null slot would throw.
			waitRoomList = new WAIT_ROOM_INFO[10];
			for (int i = 0; i < 10; i++)
			{
				waitRoomList[i] = new WAIT_ROOM_INFO();
			}
			this.OnError += handler;
		}

		public void ParseByteStream(ref byte[] stream)
		{
			int pos = 0;

			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref pos, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref err);
				// The loop count is fixed at ten, matching the array size; the reply carries no
				// count field.
				for (int i = 0; i < 10; i++)
				{
					waitRoomList[i].ParseByteStream(ref stream, ref pos);
				}
			}
			catch (Exception e)
			{
				AsyncSocketErrorEventArgs args = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_WAIT_TOUR_ROOM_LIST, e.ToString(), e);
				ErrorOccured(args);
			}
		}
	}
}
