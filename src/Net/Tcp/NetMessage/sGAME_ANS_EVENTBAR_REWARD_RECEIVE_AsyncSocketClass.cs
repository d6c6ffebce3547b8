/*
 * Decodes the answer to an event bar reward claim. It reads ack, err, the event id, five per-step
 * completion flags and reqRewardStepNum, in that order, from offset 0. Failures are caught and
 * reported through the handler registered in the constructor.
 */
using System;

using Interface;

namespace NetMessage
{
	// sGAME_ANS_EVENTBAR_REWARD_RECEIVE
	public class sGAME_ANS_EVENTBAR_REWARD_RECEIVE : AsyncSocketClass 
	{ 
		public Byte ack;
		public UInt16 err;
		public Int32 eventId;
		public Byte step1RewardComplete;
		public Byte step2RewardComplete;
		public Byte step3RewardComplete;
		public Byte step4RewardComplete;
		public Byte step5RewardComplete;
		public Int32 reqRewardStepNum;
		
		public sGAME_ANS_EVENTBAR_REWARD_RECEIVE(AsyncSocketErrorEventHandler handler)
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
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref eventId);
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref step1RewardComplete);				
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref step2RewardComplete);
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref step3RewardComplete);
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref step4RewardComplete);
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref step5RewardComplete);				
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref reqRewardStepNum);
			}
			
			catch (Exception ex)
			{
				// Code 22336 tags a failed parse of this message; fields read before the failure
				// keep their new values.
				AsyncSocketErrorEventArgs ese = new AsyncSocketErrorEventArgs(22336, ex.ToString(), ex);
				ErrorOccured(ese);
			}
		}
	}
} // namespace
