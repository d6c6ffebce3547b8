// Master와 관련된 패킷
// client -> server -> client
using Interface;
using System;

namespace NetMessage
{
	// Master Skill을 등록한다.
	public class sGAME_REQ_SKILL_BUY : AsyncSocketClass
	{
		/// <summary>
		/// The skill is written first and moneyType after it.
		/// </summary>
		public sGAME_SKILL masterSkill;
		public byte moneyType;
		public sGAME_REQ_SKILL_BUY(AsyncSocketErrorEventHandler handler)
		{
			this.masterSkill = new sGAME_SKILL ();
			this.OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
			int pos = 0;
			Array.Clear (stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);
			try
			{
				// masterSkill writes into the same buffer and advances pos, so moneyType's offset
				// depends on how many bytes the skill writes.
				masterSkill.MakeByteStream (ref stream, ref pos);
				CONVERT_DATA.ByteToStream (ref stream, ref pos, this.moneyType);
				if (client.Send ((ushort)eSERVER_TYPE.SERVER_GAME, (ushort)pos, (ushort)eSERVER_GAME_REQ.GAME_REQ_SKILL_BUY, stream) == false)
				{
					throw new Exception (CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_SKILL_BUY, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}
	/// <summary>
	/// Answer layout: ack, err, the skill block, moneyType, then money. This moneyType-then-money
	/// order differs from the ETC buy answer.
	/// </summary>
	public class sGAME_ANS_SKILL_BUY : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		public sGAME_SKILL masterSkill;
		public byte moneyType;
		public int money;
		public sGAME_ANS_SKILL_BUY(AsyncSocketErrorEventHandler handler)
		{
			this.masterSkill = new sGAME_SKILL ();
			this.OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			int pos = 0;
			try
			{
				CONVERT_DATA.StreamToByte (ref stream, ref pos, ref this.ack);
				CONVERT_DATA.StreamToUShort (ref stream, ref pos, ref this.err);
				// The skill reads its own fields and advances pos. moneyType and money are read
				// from wherever it stops.
				this.masterSkill.ParseByteStream (ref stream, ref pos);
				CONVERT_DATA.StreamToByte (ref stream, ref pos, ref this.moneyType);
				CONVERT_DATA.StreamToInt (ref stream, ref pos, ref this.money);
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs(22050, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}
	
	/// <summary>
	/// Quest completion request. Its body is the ushort questId alone.
	/// </summary>
	public class sGAME_REQ_QUEST_COMPLETE : AsyncSocketClass
	{
		public ushort questId;

		public sGAME_REQ_QUEST_COMPLETE(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}
		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
			int pos = 0;
			Array.Clear (stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);
			try
			{
				CONVERT_DATA.UShortToStream (ref stream, ref pos, this.questId);
				if (client.Send ((ushort)eSERVER_TYPE.SERVER_GAME, (ushort)pos, (ushort)eSERVER_GAME_REQ.GAME_REQ_QUEST_COMPLETE, stream) == false)
				{
					throw new Exception (CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_QUEST_COMPLETE, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}	
	/// <summary>
	/// Answer: ack, err, then the questId echoed back as a ushort.
	/// </summary>
	public class sGAME_ANS_QUEST_COMPLETE : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		public ushort questId;

		public sGAME_ANS_QUEST_COMPLETE(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			int pos = 0;
			try
			{
				CONVERT_DATA.StreamToByte (ref stream, ref pos, ref this.ack);
				CONVERT_DATA.StreamToUShort (ref stream, ref pos, ref this.err);
				CONVERT_DATA.StreamToUShort (ref stream, ref pos, ref this.questId);
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs(22053, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}
	
	/// <summary>
	/// Notice whose whole body is one grade byte.
	/// </summary>
	public class sGAME_NOT_SET_GRADE : AsyncSocketClass
	{
		public byte grade;

		public sGAME_NOT_SET_GRADE(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			int pos = 0;
			try
			{
				CONVERT_DATA.StreamToByte (ref stream, ref pos, ref this.grade);
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs(23218, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}
	
	/// <summary>
	/// Notice with four ability values followed by abtPoint.
	/// </summary>
	public class sGAME_NOT_RESET_STAT : AsyncSocketClass
	{
		public Ability abt;
		public ushort abtPoint;

		public sGAME_NOT_RESET_STAT(AsyncSocketErrorEventHandler handler)
		{
			// The Ability instance must exist before parsing, because the loop assigns through its
			// indexer.
			this.abt = new Ability ();
			this.OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream) 
		{
			int pos = 0;
			try
			{
				// Indexes 0 to 3 are filled through the Ability indexer, using the overload that
				// returns the short. The ushort abtPoint follows the four values.
				for (int i = 0 ; i < 4 ; i++)
				{
					this.abt[i] = CONVERT_DATA.StreamToShort (ref stream, ref pos);
				}
 				CONVERT_DATA.StreamToUShort (ref stream, ref pos, ref this.abtPoint);
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs(23134, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}
	
	// 써니 드링크 정보 요청
	// client -> server -> client
	public class sGAME_REQ_DRINK_INFO : AsyncSocketClass
	{
		public sGAME_REQ_DRINK_INFO(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}
		/// <summary>
		/// pos stays 0, so Send gets a length of 0. The request consists only of its id, with no
		/// body bytes.
		/// </summary>
		public void MakeByteStream(CClient client)
		{
			byte[] stream = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
			int pos = 0;
			Array.Clear (stream, 0, SIZE_DEFINE.MAX_PACKET_SIZE);
			try
			{
				if (client.Send ((ushort)eSERVER_TYPE.SERVER_GAME, (ushort)pos, (ushort)eSERVER_GAME_REQ.GAME_REQ_DRINK_INFO, stream) == false)
				{
					throw new Exception (CONVERT_DATA.STR_MAKEBYTESTREAM_ERROR);
				}
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs((int)eSERVER_GAME_REQ.GAME_REQ_DRINK_INFO, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}
	/// <summary>
	/// Answer: ack, err, then one DRINKINFO block that reads its own fields.
	/// </summary>
	public class sGAME_ANS_DRINK_INFO : AsyncSocketClass
	{
		public byte ack;
		public ushort err;
		public DRINKINFO drinkinfo;
		public sGAME_ANS_DRINK_INFO(AsyncSocketErrorEventHandler handler)
		{
			// drinkinfo is created here so that ParseByteStream can fill it without allocating.
			this.drinkinfo = new DRINKINFO ();
			this.OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream)
		{
			int pos = 0;
			try
			{
				CONVERT_DATA.StreamToByte (ref stream, ref pos, ref this.ack);
				CONVERT_DATA.StreamToUShort (ref stream, ref pos, ref this.err);
				this.drinkinfo.ParseByteStream (ref stream, ref pos);
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs(22287, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}
	
	/// <summary>
	/// Notice whose body is only the ushort abtPoint.
	/// </summary>
	public class sGAME_NOT_ADD_STATPOINT : AsyncSocketClass
	{
		public ushort abtPoint;
		public sGAME_NOT_ADD_STATPOINT(AsyncSocketErrorEventHandler handler)
		{
			this.OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream) 
		{
			int pos = 0;
			try
			{
				CONVERT_DATA.StreamToUShort (ref stream, ref pos, ref this.abtPoint);
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs(23133, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}	
}
