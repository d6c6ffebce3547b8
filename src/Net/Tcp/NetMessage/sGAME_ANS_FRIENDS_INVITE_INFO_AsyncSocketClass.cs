/*
 * Decodes the friends invite info answer: ack and err, then a FRIENDS_INVITE_INFO record that
 * parses itself from the same running offset.
 */
using System;

using Interface;

namespace NetMessage
{
	// FRIENDS_INVITE_INFO
	public class sGAME_ANS_FRIENDS_INVITE_INFO : AsyncSocketClass
	{ 
		public Byte ack;
		public UInt16 err;
		public FRIENDS_INVITE_INFO friendsInviteInfo;
		
		public sGAME_ANS_FRIENDS_INVITE_INFO(AsyncSocketErrorEventHandler handler)
		{
			OnError += handler;
		}
		
		public void ParseByteStream(ref Byte[] stream)
		{
			Int32 start = 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref start, ref err);				
				// A new record is created on every parse, so the field is null until the first
				// ParseByteStream call, and an instance a caller kept from an earlier parse is
				// left untouched.
				friendsInviteInfo = new FRIENDS_INVITE_INFO();				
				friendsInviteInfo.ParseByteStream(ref stream, ref start);
			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ese = new AsyncSocketErrorEventArgs(22337, ex.ToString(), ex);
				ErrorOccured(ese);
			}
		}
	}
}
