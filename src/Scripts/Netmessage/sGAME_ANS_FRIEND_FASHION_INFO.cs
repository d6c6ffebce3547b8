/*
 * Decodes a friend's outfit answer from the game server. It reads ack, err, friendUId and
 * charType, then exactly 4 shorts into baseBody and 5 ushorts into equipFashionItemIds. The loop
 * bounds match the array sizes set in the constructor, so every message carries all nine slots.
 * Errors go to ErrorOccured with the GAME_ANS_FRIEND_FASHION_INFO id.
 */
using System;
using System.Xml.Serialization;
using System.Net.Sockets;
using Interface;
using NetMessage;

namespace NetMessage
{
	public class	sGAME_ANS_FRIEND_FASHION_INFO:AsyncSocketClass // 유저의 착용 패션아이템 리스트 도착
	{
		public byte	ack;
		public ushort	err;
		public long	friendUId;
		public byte	charType;
		public short[]	baseBody;
		public ushort[]	equipFashionItemIds;

		public sGAME_ANS_FRIEND_FASHION_INFO(AsyncSocketErrorEventHandler handler) 
		{
			baseBody = new short[4];
			System.Array.Clear(baseBody, 0, (int)4);
			equipFashionItemIds = new ushort[5];
			System.Array.Clear(equipFashionItemIds, 0, (int)5);
			OnError					+= handler;
		} 
		public void ParseByteStream(ref byte[] stream)
		{
			int offset = (int)0;
			try 		
			{

			CONVERT_DATA.StreamToByte(ref stream, ref offset, ref ack);
			CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref err);
			CONVERT_DATA.StreamToLong(ref stream, ref offset, ref friendUId);
			CONVERT_DATA.StreamToByte(ref stream, ref offset, ref charType);
			// Each element is written in place through ref, so baseBody and equipFashionItemIds
			// must keep at least these lengths.
			for(int i = 0; i < (int)4; i++ )
			{
				CONVERT_DATA.StreamToShort(ref stream, ref offset, ref baseBody[i]);

			}
			for(int i = 0; i < (int)5; i++ )
			{
				CONVERT_DATA.StreamToUShort(ref stream, ref offset, ref equipFashionItemIds[i]);

			}

			}
		catch (Exception E)
			{
			AsyncSocketErrorEventArgs tmpArg = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_ANS.GAME_ANS_FRIEND_FASHION_INFO, E.ToString(),E);
			ErrorOccured(tmpArg);

			}
		}
	}
}
