/*
 * Holds and decodes the game server's event bar answer. The layout is, in order: ack and err, the
 * event id, a 32-byte event type, start and end timestamps, five step values with a final step and
 * a progress value, two rewards for each step, and five per-step completion flags. The constructor
 * preallocates the fixed-size members and hooks the caller's error handler. ParseByteStream then
 * fills every public field in one pass starting at offset 0. A parse exception is reported through
 * the error event and is not passed on to the caller.
 */
using System;

using Interface;

namespace NetMessage
{
	// sGAME_ANS_EVENTBAR_INFO
	public class sGAME_ANS_EVENTBAR_INFO : AsyncSocketClass
	{ 
		public Byte ack;
		public UInt16 err;
		public Int32 eventId;
		/// <summary>
		/// Fixed at 32 bytes: the constructor allocates exactly 32 and the parser reads exactly 32,
		/// so the two sizes must change together.
		/// </summary>
		public Byte[] eventType;	
		/// <summary>
		/// Both timestamps are created once in the constructor and reused; each parse overwrites
		/// them in place through their own ParseByteStream.
		/// </summary>
		public DBTIMESTAMP sDate;
		public DBTIMESTAMP eDate;
		public Int32 step1;
		public Int32 step2;
		public Int32 step3;
		public Int32 step4;
		public Int32 step5;
		public Int32 finalStep;
		public Int32 progressValue;
		/// <summary>
		/// Rewards come in five step groups, each with two rewards of (type byte, value int, count
		/// int). That gives 5 × 2 × 3 = 30 reward fields, all read in exactly this declaration
		/// order.
		/// </summary>
		public Byte rewardType1_Step1;
		public Int32 rewardValue1_Step1;
		public Int32 rewardCount1_Step1;
		public Byte rewardType2_Step1;
		public Int32 rewardValue2_Step1;
		public Int32 rewardCount2_Step1;
		public Byte rewardType1_Step2;
		public Int32 rewardValue1_Step2;
		public Int32 rewardCount1_Step2;
		public Byte rewardType2_Step2;
		public Int32 rewardValue2_Step2;
		public Int32 rewardCount2_Step2;
		public Byte rewardType1_Step3;
		public Int32 rewardValue1_Step3;
		public Int32 rewardCount1_Step3;
		public Byte rewardType2_Step3;
		public Int32 rewardValue2_Step3;
		public Int32 rewardCount2_Step3;
		public Byte rewardType1_Step4;
		public Int32 rewardValue1_Step4;
		public Int32 rewardCount1_Step4;
		public Byte rewardType2_Step4;
		public Int32 rewardValue2_Step4;
		public Int32 rewardCount2_Step4;
		public Byte rewardType1_Step5;
		public Int32 rewardValue1_Step5;
		public Int32 rewardCount1_Step5;
		public Byte rewardType2_Step5;
		public Int32 rewardValue2_Step5;
		public Int32 rewardCount2_Step5;
		public Byte step1RewardComplete;
		public Byte step2RewardComplete;
		public Byte step3RewardComplete;
		public Byte step4RewardComplete;
		public Byte step5RewardComplete;
		
		/// <summary>
		/// Allocates the event type buffer and both timestamps so ParseByteStream can write into
		/// them, then subscribes handler to the inherited OnError event so parse failures reach the
		/// caller.
		/// </summary>
		public sGAME_ANS_EVENTBAR_INFO(AsyncSocketErrorEventHandler handler)
		{
			eventType 						= new Byte[32];
			sDate 							= new DBTIMESTAMP();
			eDate 							= new DBTIMESTAMP();
			
			Array.Clear(eventType, 0, 32);
			OnError += handler;
		}
		
		public void ParseByteStream(ref Byte[] stream)
		{
			// start is the running read offset shared by every CONVERT_DATA call and both
			// timestamp parsers. Because it is passed by ref, each read continues where the
			// previous one stopped, so the call order here is the wire order; reordering or
			// dropping one line misaligns every later field.
			Int32 start = 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref start, ref err);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref eventId);
				CONVERT_DATA.StreamToMultiByte(ref stream, ref start, ref eventType, 32);
				// sDate must be parsed before eDate, because both are consumed back to back from
				// the same offset.
				sDate.ParseByteStream(ref stream, ref start);
				eDate.ParseByteStream(ref stream, ref start);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref step1);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref step2);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref step3);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref step4);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref step5);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref finalStep);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref progressValue);
				// Step 1 rewards: type, value and count of the first reward, then the same three
				// for the second; steps 2 to 5 repeat this pattern.
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref rewardType1_Step1);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref rewardValue1_Step1);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref rewardCount1_Step1);
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref rewardType2_Step1);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref rewardValue2_Step1);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref rewardCount2_Step1);
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref rewardType1_Step2);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref rewardValue1_Step2);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref rewardCount1_Step2);
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref rewardType2_Step2);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref rewardValue2_Step2);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref rewardCount2_Step2);
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref rewardType1_Step3);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref rewardValue1_Step3);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref rewardCount1_Step3);
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref rewardType2_Step3);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref rewardValue2_Step3);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref rewardCount2_Step3);
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref rewardType1_Step4);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref rewardValue1_Step4);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref rewardCount1_Step4);
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref rewardType2_Step4);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref rewardValue2_Step4);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref rewardCount2_Step4);
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref rewardType1_Step5);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref rewardValue1_Step5);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref rewardCount1_Step5);
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref rewardType2_Step5);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref rewardValue2_Step5);
				CONVERT_DATA.StreamToInt(ref stream, ref start, ref rewardCount2_Step5);
				// The five completion flags, steps 1 to 5, close the message.
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref step1RewardComplete);
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref step2RewardComplete);
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref step3RewardComplete);
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref step4RewardComplete);
				CONVERT_DATA.StreamToByte(ref stream, ref start, ref step5RewardComplete);


			}
			catch (Exception ex)
			{
				// If a read fails, fields read before the failure keep their new values and the
				// rest keep their previous ones. The exception is wrapped with fixed code 22335
				// and its text, then handed to ErrorOccured instead of being rethrown.
				AsyncSocketErrorEventArgs ese = new AsyncSocketErrorEventArgs(22335, ex.ToString(), ex);
				ErrorOccured(ese);
			}
		}
	}
} // namespace
