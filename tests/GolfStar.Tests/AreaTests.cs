/*
 * Round-trips message classes through their byte layouts. Each test sends a request with
 * non-default values through Send and reads its body back at fixed offsets with a BinaryReader. It
 * then writes an answer body with Body and parses it with Parse. Together these check that arrays,
 * fixed-width char fields and nested records sit where the test expects. Both helpers assert that
 * the m_Errors list handed to Messages.Create is still empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Interface;
using NetMessage;
using Xunit;

namespace GolfStar.Tests
{
	// each area: a request with real values (arrays, nested records) read back off the wire,
	// and an answer body written with real values parsed into its fields
	public class AreaTests
	{
		/// <summary>
		/// Every Messages.Create call receives this list, and Send and Parse assert it is empty, so
		/// any entry fails the test. xUnit builds a new instance for each [Fact], so each test
		/// starts with an empty list.
		/// </summary>
		private readonly List<AsyncSocketErrorEventArgs> m_Errors = new List<AsyncSocketErrorEventArgs>();

		/// <summary>
		/// make is a request's MakeByteStream bound to the loopback client. The frame is read from
		/// the other end, its protocol id is checked, and its body comes back as a reader.
		/// </summary>
		private BinaryReader Send(Action<CClient> make, int protocol)
		{
			using (Loopback wire = new Loopback())
			{
				// The message has to be written through wire.Client before ReadFrame, because
				// ReadFrame takes what was sent. The returned reader wraps frame.body, so it can
				// still be used after the Loopback is disposed.
				make(wire.Client);
				var frame = wire.ReadFrame();
				Assert.Empty(m_Errors);
				Assert.Equal(protocol, frame.protocol);
				return Body.Reader(frame.body);
			}
		}

		/// <summary>
		/// ParseByteStream is looked up by name and invoked on a buffer that Body.ToArray pads to
		/// the full packet size.
		/// </summary>
		private T Parse<T>(Body body)
		{
			T answer = Messages.Create<T>(m_Errors);
			typeof(T).GetMethod("ParseByteStream").Invoke(answer, new object[] { body.ToArray() });
			Assert.Empty(m_Errors);
			return answer;
		}

		[Fact]
		public void CharactersAndRecords()
		{
			sGAME_REQ_GAME_RECORD_UPDATE request = Messages.Create<sGAME_REQ_GAME_RECORD_UPDATE>(m_Errors);
			request.gameRecord.shot = 1520;
			request.gameRecord.holeinOneCount = 2;
			request.gameRecord.maxDistanceChipIn = 18.5f;
			BinaryReader sent = Send(request.MakeByteStream, (int)eSERVER_GAME_REQ.GAME_REQ_GAME_RECORD_UPDATE);
			// The record goes out as six ints then three floats. Unset fields are zero, so shot
			// lands in the first int, holeinOneCount in the third, and maxDistanceChipIn in the
			// last float.
			Assert.Equal(new[] { 1520, 0, 2, 0, 0, 0 }, new[] { sent.ReadInt32(), sent.ReadInt32(), sent.ReadInt32(), sent.ReadInt32(), sent.ReadInt32(), sent.ReadInt32() });
			Assert.Equal(new[] { 0f, 0f, 18.5f }, new[] { sent.ReadSingle(), sent.ReadSingle(), sent.ReadSingle() });

			// A leading byte and ushort come before the count 2 that becomes courseCount. Each
			// course record is a ushort courseIndex, a short bestScore, five ints, a float
			// nearPinDist and an int putting.
			Body body = new Body().Add((byte)1, (ushort)0, 2);
			body.Add((ushort)3, (short)-4, 72, 18, 11, 9, 5, 31.5f, 30);
			body.Add((ushort)7, (short)2, 71, 18, 12, 10, 6, 12.25f, 33);
			sGAME_ANS_GAME_RECORD_COURSE answer = Parse<sGAME_ANS_GAME_RECORD_COURSE>(body);
			Assert.Equal(2, answer.courseCount);
			Assert.Equal(-4, answer.gameRecordCourse[0].bestScore);
			Assert.Equal(7, answer.gameRecordCourse[1].courseIndex);
			Assert.Equal(12.25f, answer.gameRecordCourse[1].nearPinDist);
			Assert.Equal(33, answer.gameRecordCourse[1].putting);
		}

		[Fact]
		public void LobbyRoomsAndChat()
		{
			sGAME_REQ_CHAT request = Messages.Create<sGAME_REQ_CHAT>(m_Errors);
			request.chatInfo.chatType = 2;
			request.chatInfo.nicknameLength = 5;
			"Eagle".CopyTo(0, request.chatInfo.nickname, 0, 5);
			request.chatInfo.chatLength = 8;
			"nice one".CopyTo(0, request.chatInfo.chat, 0, 8);
			BinaryReader sent = Send(request.MakeByteStream, (int)eSERVER_GAME_REQ.GAME_REQ_CHAT);
			// The first three bytes carry chatType 2 and nicknameLength 5, with a zero byte
			// between them. The nickname then takes 30 UTF-16 chars.
			Assert.Equal(new byte[] { 2, 0, 5 }, sent.ReadBytes(3));
			Assert.Equal("Eagle", Body.Text(sent.ReadChars(30)));
			Assert.Equal(8, sent.ReadByte());
			Assert.Equal("nice one", Body.Text(sent.ReadChars(512)));
			// Reaching the end of the stream shows the body is exactly 3 + 30*2 + 1 + 512*2 = 1088
			// bytes, with nothing after the chat text.
			Assert.Equal(sent.BaseStream.Length, sent.BaseStream.Position);

			// No count is written: the ten records of ushort Tournament_Index and byte
			// currPlayerCnt follow the leading byte and ushort directly. For i = 9, 9 % 4 gives
			// the currPlayerCnt of 1 asserted below.
			Body body = new Body().Add((byte)1, (ushort)0);
			for (int i = 0; i < 10; i++)
				body.Add((ushort)(300 + i), (byte)(i % 4));
			sGAME_ANS_WAIT_TOUR_ROOM_LIST answer = Parse<sGAME_ANS_WAIT_TOUR_ROOM_LIST>(body);
			Assert.Equal(300, answer.waitRoomList[0].Tournament_Index);
			Assert.Equal(309, answer.waitRoomList[9].Tournament_Index);
			Assert.Equal(1, answer.waitRoomList[9].currPlayerCnt);
		}

		[Fact]
		public void PlayingARound()
		{
			sGAME_REQ_SINGLE_GAME_RESULT request = Messages.Create<sGAME_REQ_SINGLE_GAME_RESULT>(m_Errors);
			request.Tournament_Index = 12;
			request.singleGameKey = new sbyte[64];
			request.singleGameKey[0] = 65;
			request.score[17] = -2;
			request.holeInOne[3] = true;
			request.restBall = 9;
			request.expendRoundUseItem[1].itemId = 501;
			request.expendRoundUseItem[1].itemcount = 3;
			request.friendUid[4] = 77;
			BinaryReader sent = Send(request.MakeByteStream, (int)eSERVER_GAME_REQ.GAME_REQ_SINGLE_GAME_RESULT);
			Assert.Equal(12, sent.ReadInt32());
			sent.ReadByte();
			Assert.Equal(65, sent.ReadSByte());
			// This skips the other 63 key bytes and score[0] to score[16], so the next int read is
			// score[17].
			sent.ReadBytes(63 + 17 * 4);
			Assert.Equal(-2, sent.ReadInt32());
			// holeInOne goes out one byte per bool, so index 3 set gives 0, 0, 0, 1.
			Assert.Equal(new byte[] { 0, 0, 0, 1 }, sent.ReadBytes(4));
			// Skips the remaining 14 of the 18 holeInOne bytes, then 24 and 28 bytes of fields
			// left at zero, before restBall.
			sent.ReadBytes(14 + 12 * 2 + 28);
			Assert.Equal(9, sent.ReadUInt16());
			sent.ReadBytes(5);
			Assert.Equal(new[] { 501, 3 }, new[] { (int)sent.ReadUInt16(), sent.ReadUInt16() });
			// The last 4*8 bytes are friendUid[0] to [3], so the long read next is friendUid[4].
			sent.ReadBytes(1 + 8 * 5 + 2 + 4 * 8);
			Assert.Equal(77, sent.ReadInt64());

			// This notify body starts straight with its count byte, with no byte and ushort before
			// it. Each entry is an 18-char loginId, a byte, an sbyte score, a byte shot, a double
			// totalCompensation and an int eventCompensation.
			Body body = new Body().Add((byte)2);
			body.Chars("leader", 18).Add((byte)1, (sbyte)-1, (byte)3, 1500.5, 200);
			body.Chars("second", 18).Add((byte)2, (sbyte)1, (byte)5, 20.0, 0);
			sGAME_NOT_GAME_HOLE_RESULT answer = Parse<sGAME_NOT_GAME_HOLE_RESULT>(body);
			Assert.Equal(2, answer.count);
			Assert.Equal("leader", Body.Text(answer.data[0].loginId));
			Assert.Equal(-1, answer.data[0].score);
			Assert.Equal(1500.5, answer.data[0].totalCompensation);
			Assert.Equal(200, answer.data[0].eventCompensation);
			Assert.Equal("second", Body.Text(answer.data[1].loginId));
			Assert.Equal(5, answer.data[1].shot);
		}

		[Fact]
		public void ItemsShopEnchantChanceAndCoupons()
		{
			sGAME_REQ_ITEM_SKILL_UP request = Messages.Create<sGAME_REQ_ITEM_SKILL_UP>(m_Errors);
			request.baseItemType = 1;
			request.baseInvenIndex = 14;
			request.materialItemType[9] = 2;
			request.materialInvenIndex[0] = 33;
			BinaryReader sent = Send(request.MakeByteStream, (int)eSERVER_GAME_REQ.GAME_REQ_ITEM_SKILL_UP);
			// ReadBytes returns only what is left, so asking for 100 and getting these 22 also
			// proves the body ends there. The 22 bytes are two single bytes, then ten
			// materialItemType bytes (index 9 is 2), then ten materialInvenIndex bytes (index 0 is
			// 33).
			Assert.Equal(new byte[] { 1, 14, 0, 0, 0, 0, 0, 0, 0, 0, 0, 2, 33, 0, 0, 0, 0, 0, 0, 0, 0, 0 }, sent.ReadBytes(100));

			// After the byte, the ushort and the coupon int 4 come ten ints that fill couponRegist
			// in order.
			Body body = new Body().Add((byte)1, (ushort)0, 4);
			for (int i = 0; i < 10; i++)
				body.Add(i * 10);
			sGAME_ANS_COUPON_EVENT_INFO answer = Parse<sGAME_ANS_COUPON_EVENT_INFO>(body);
			Assert.Equal(4, answer.couponEventInfo.coupon);
			Assert.Equal(new[] { 0, 10, 20, 30, 40, 50, 60, 70, 80, 90 }, answer.couponEventInfo.couponRegist);
		}

		[Fact]
		public void Friends()
		{
			sGAME_REQ_FRIENDS_INFO_KAKAO request = Messages.Create<sGAME_REQ_FRIENDS_INFO_KAKAO>(m_Errors);
			request.friendCount = 2;
			request.friendList[0] = 88001;
			request.friendList[99] = 88002;
			BinaryReader sent = Send(request.MakeByteStream, (int)eSERVER_GAME_REQ.GAME_REQ_FRIENDS_INFO_KAKAO);
			Assert.Equal(2, sent.ReadInt32());
			Assert.Equal(88001, sent.ReadInt64());
			// friendList goes out as all 100 longs whatever friendCount says. Skipping 98 of them
			// reaches friendList[99].
			sent.ReadBytes(98 * 8);
			Assert.Equal(88002, sent.ReadInt64());

			Body body = new Body().Add((byte)1, (ushort)0, 49);
			for (int i = 0; i < 49; i++)
				body.Add(1000L + i, (short)10, (short)20, (short)30, (short)(40 + i), (short)i);
			sGAME_ANS_FRIEND_AI_INFO answer = Parse<sGAME_ANS_FRIEND_AI_INFO>(body);
			Assert.Equal(49, answer.friendAICount);
			Assert.Equal(1048, answer.aiInfo[48].uId);
			Assert.Equal(new short[] { 10, 20, 30, 88 }, answer.aiInfo[48].ability);
			Assert.Equal(48, answer.aiInfo[48].skillSum);
		}

		[Fact]
		public void GuildsAndGuildWar()
		{
			sGAME_REQ_GUILD_NOTICE_UPDATE request = Messages.Create<sGAME_REQ_GUILD_NOTICE_UPDATE>(m_Errors);
			request.guildUniqueId = 4021;
			request.noticeText = new char[SIZE_DEFINE.MAX_GUILD_NOTICE_SIZE];
			"Practice at nine".CopyTo(0, request.noticeText, 0, 16);
			BinaryReader sent = Send(request.MakeByteStream, (int)eSERVER_GAME_REQ.GAME_REQ_GUILD_NOTICE_UPDATE);
			Assert.Equal(4021, sent.ReadInt32());
			// The notice is read back as 100 UTF-16 chars, and Body.Text trims the NUL tail after
			// the 16 written.
			Assert.Equal("Practice at nine", Body.Text(sent.ReadChars(100)));

			// After the byte, the ushort and an int 77 come a 13-char opponentGuildName and a
			// ushort emblem id.
			Body body = new Body().Add((byte)1, (ushort)0, 77).Chars("Birdies", 13).Add((ushort)5);
			// Then come a member count of 1 and a member: a long id, an 18-char loginId, a byte, a
			// byte level and an int star.
			body.Add(1).Add(501L).Chars("captain", 18).Add((byte)3, (byte)40, 6);
			// Then come a history count of 1 and a history record: a long, a long
			// opponentHubUniqueId 902, an int and an int star 3.
			body.Add(1).Add(501L, 902L, 1, 3);
			// Then the opponent count 2 and two member records follow. The trailing 0 becomes
			// opponentHistoryCount.
			body.Add(2).Add(902L).Chars("rival", 18).Add((byte)2, (byte)35, 1);
			body.Add(903L).Chars("rookie", 18).Add((byte)1, (byte)12, 0);
			body.Add(0);
			sGAME_ANS_GUILD_WAR_FIGHT_INFO answer = Parse<sGAME_ANS_GUILD_WAR_FIGHT_INFO>(body);
			Assert.Equal("Birdies", Body.Text(answer.oppnentGuildInfo.opponentGuildName));
			Assert.Equal(5, answer.oppnentGuildInfo.opponentEmblemId);
			Assert.Equal("captain", Body.Text(answer.myGuildMemberInfo[0].loginId));
			Assert.Equal(6, answer.myGuildMemberInfo[0].star);
			Assert.Equal(902, answer.myGuildHistory[0].opponentHubUniqueId);
			Assert.Equal(3, answer.myGuildHistory[0].star);
			Assert.Equal(2, answer.opponentCount);
			Assert.Equal("rookie", Body.Text(answer.opponentMemberInfo[1].loginId));
			Assert.Equal(12, answer.opponentMemberInfo[1].level);
			Assert.Equal(0, answer.opponentHistoryCount);
		}

		[Fact]
		public void EventsMissionsSponsorsToursAndRankings()
		{
			sGAME_REQ_SPONSOR2_CONTRACT contract = Messages.Create<sGAME_REQ_SPONSOR2_CONTRACT>(m_Errors);
			contract.sponsor2ID = 3;
			contract.missionID = new[] { 11, 12, 13, 14, 15, 16, 17 };
			BinaryReader sent = Send(contract.MakeByteStream, (int)eSERVER_GAME_REQ.GAME_REQ_SPONSOR2_CONTRACT);
			Assert.Equal(3, sent.ReadByte());
			// After the byte sponsor2ID, all seven missionID ints follow in order.
			for (int i = 0; i < 7; i++)
				Assert.Equal(11 + i, sent.ReadInt32());

			sGAME_REQ_DAILY_MISSION_START start = Messages.Create<sGAME_REQ_DAILY_MISSION_START>(m_Errors);
			start.missionLevel = 4;
			sent = Send(start.MakeByteStream, (int)eSERVER_GAME_REQ.GAME_REQ_DAILY_MISSION_START);
			Assert.Equal(4, sent.ReadInt32());
			// A body length of 4 shows missionLevel is the whole request.
			Assert.Equal(4, sent.BaseStream.Length);

			// After the byte and ushort come missionId 900, the mission count 2 and rewardId 55.
			// Each mission is an int id, a ushort and two shorts.
			Body body = new Body().Add((byte)1, (ushort)0, 900, 2, 55);
			body.Add(901, (ushort)1, (short)3, (short)5);
			body.Add(902, (ushort)2, (short)5, (short)5);
			sGAME_ANS_DAILY_MISSION_INFO answer = Parse<sGAME_ANS_DAILY_MISSION_INFO>(body);
			Assert.Equal(900, answer.missionId);
			Assert.Equal(55, answer.rewardId);
			Assert.Equal(2, answer.missionInfos.Count);
			Assert.Equal(902, answer.missionInfos[1].id);
			Assert.Equal(5, answer.missionInfos[1].completeCount);
		}

		[Fact]
		public void InAppPurchaseAndMail()
		{
			sGAME_REQ_INAPP_BUY_CASH_GOOGLE request = Messages.Create<sGAME_REQ_INAPP_BUY_CASH_GOOGLE>(m_Errors);
			request.shopId = 7001;
			request.isGift = 1;
			"friend".CopyTo(0, request.recvLoginId, 0, 6);
			request.receiptData = new byte[] { 1, 2, 3 };
			request.receiptDataLength = 3;
			request.signature = new byte[] { 9, 8 };
			request.signatureLength = 2;
			BinaryReader sent = Send(request.MakeByteStream, (int)eSERVER_GAME_REQ.GAME_REQ_INAPP_BUY_CASH_GOOGLE);
			Assert.Equal(7001, sent.ReadInt32());
			Assert.Equal(1, sent.ReadByte());
			Assert.Equal("friend", Body.Text(sent.ReadChars(18)));
			// Both length ushorts come before the data: receipt length 3, then signature length 2.
			Assert.Equal(new[] { 3, 2 }, new[] { (int)sent.ReadUInt16(), sent.ReadUInt16() });
			// Asking for 10 and getting 5 shows the receipt and signature bytes are written back
			// to back and end the body.
			Assert.Equal(new byte[] { 1, 2, 3, 9, 8 }, sent.ReadBytes(10));

			// The mail count here is a single byte, 70.
			Body body = new Body().Add((byte)1, (ushort)0, (byte)70);
			for (int i = 0; i < 70; i++)
			{
				// Each mail is a double mailUniqueId, a byte, a byte read (i % 2, so 1 for i = 69)
				// and a short.
				body.Add(1000.0 + i, (byte)1, (byte)(i % 2), (short)30);
				body.Add((ushort)2026, (ushort)12, (ushort)31, (ushort)0, (ushort)0, (ushort)0, 0u);
				// This second date is sendDate: for i = 69 its day is 1 + 69 % 28 = 14. Each date
				// is six ushorts and a uint.
				body.Add((ushort)2026, (ushort)12, (ushort)(1 + i % 28), (ushort)9, (ushort)30, (ushort)0, 0u);
				body.Add((byte)(i == 69 ? 1 : 0));
			}
			sGAME_ANS_OPEN_MAILBOX answer = Parse<sGAME_ANS_OPEN_MAILBOX>(body);
			Assert.Equal(70, answer.count);
			Assert.Equal(1069.0, answer.mailInfo[69].mailUniqueId);
			Assert.Equal(1, answer.mailInfo[69].read);
			Assert.Equal(14, answer.mailInfo[69].sendDate.day);
			Assert.Equal(1, answer.mailInfo[69].attach);
		}
	}
}
