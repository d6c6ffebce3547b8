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
		public Byte[] eventType;	
		public DBTIMESTAMP sDate;
		public DBTIMESTAMP eDate;
		public Int32 step1;
		public Int32 step2;
		public Int32 step3;
		public Int32 step4;
		public Int32 step5;
		public Int32 finalStep;
		public Int32 progressValue;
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
			Int32 start = 0;
			try
			{
				CONVERT_DATA.StreamToByte(ref stream, ref start, out ack);
				CONVERT_DATA.StreamToUShort(ref stream, ref start, out err);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out eventId);
				CONVERT_DATA.StreamToMultiByte(ref stream, ref start, out eventType, 32);
				sDate.ParseByteStream(ref stream, ref start);
				eDate.ParseByteStream(ref stream, ref start);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out step1);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out step2);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out step3);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out step4);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out step5);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out finalStep);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out progressValue);
				CONVERT_DATA.StreamToByte(ref stream, ref start, out rewardType1_Step1);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out rewardValue1_Step1);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out rewardCount1_Step1);
				CONVERT_DATA.StreamToByte(ref stream, ref start, out rewardType2_Step1);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out rewardValue2_Step1);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out rewardCount2_Step1);
				CONVERT_DATA.StreamToByte(ref stream, ref start, out rewardType1_Step2);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out rewardValue1_Step2);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out rewardCount1_Step2);
				CONVERT_DATA.StreamToByte(ref stream, ref start, out rewardType2_Step2);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out rewardValue2_Step2);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out rewardCount2_Step2);
				CONVERT_DATA.StreamToByte(ref stream, ref start, out rewardType1_Step3);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out rewardValue1_Step3);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out rewardCount1_Step3);
				CONVERT_DATA.StreamToByte(ref stream, ref start, out rewardType2_Step3);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out rewardValue2_Step3);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out rewardCount2_Step3);
				CONVERT_DATA.StreamToByte(ref stream, ref start, out rewardType1_Step4);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out rewardValue1_Step4);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out rewardCount1_Step4);
				CONVERT_DATA.StreamToByte(ref stream, ref start, out rewardType2_Step4);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out rewardValue2_Step4);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out rewardCount2_Step4);
				CONVERT_DATA.StreamToByte(ref stream, ref start, out rewardType1_Step5);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out rewardValue1_Step5);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out rewardCount1_Step5);
				CONVERT_DATA.StreamToByte(ref stream, ref start, out rewardType2_Step5);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out rewardValue2_Step5);
				CONVERT_DATA.StreamToInt(ref stream, ref start, out rewardCount2_Step5);
				CONVERT_DATA.StreamToByte(ref stream, ref start, out step1RewardComplete);
				CONVERT_DATA.StreamToByte(ref stream, ref start, out step2RewardComplete);
				CONVERT_DATA.StreamToByte(ref stream, ref start, out step3RewardComplete);
				CONVERT_DATA.StreamToByte(ref stream, ref start, out step4RewardComplete);
				CONVERT_DATA.StreamToByte(ref stream, ref start, out step5RewardComplete);


			}
			catch (Exception ex)
			{
				AsyncSocketErrorEventArgs ese = new AsyncSocketErrorEventArgs(22335, ex.ToString(), ex);
				ErrorOccured(ese);
			}
		}
	}
} // namespace
