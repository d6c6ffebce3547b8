/*
 * Checks authentication messages byte by byte. Each request is written through a Loopback client,
 * the server end reads back its header and body, and fields are checked at their offsets. Answers
 * are parsed from buffers laid out by hand. Errors go through the handler Messages.Create installs
 * and must stay empty for every well-formed message.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Interface;
using NetMessage;
using Xunit;

namespace GolfStar.Tests
{
	public class LoginTests
	{
		/// <summary>
		/// Fills the array with a counting pattern that starts at first and wraps past 255 through
		/// the byte cast, so Bytes(8, 200) gives 200 to 207. Each field gets its own pattern, so a
		/// field at the wrong offset shows up.
		/// </summary>
		private static byte[] Bytes(int length, byte first)
		{
			byte[] bytes = new byte[length];
			for (int i = 0; i < length; i++)
				bytes[i] = (byte)(first + i);
			return bytes;
		}

		[Fact]
		public void LoginRequestsCarryTheirFields()
		{
			List<AsyncSocketErrorEventArgs> errors = new List<AsyncSocketErrorEventArgs>();
			using (Loopback wire = new Loopback())
			{
				sAUTH_REQ_CONNECT_AUTH connect = Messages.Create<sAUTH_REQ_CONNECT_AUTH>(errors);
				connect.version = 306001;
				connect.MakeByteStream(wire.Client);
				var frame = wire.ReadFrame();
				Assert.Equal((10000, 11001, 8), (frame.type, frame.protocol, frame.body.Length));
				Assert.Equal(306001u, BitConverter.ToUInt32(frame.body, 0));
				// A second uint of 1 follows the version, and the test doesn't set it.
				Assert.Equal(1u, BitConverter.ToUInt32(frame.body, 4));

				sAUTH_REQ_LOGIN_AUTH login = Messages.Create<sAUTH_REQ_LOGIN_AUTH>(errors);
				login.gameIndex = 3;
				login.uid = 1234567890123;
				login.did = -42;
				login.sessionkey = Bytes(64, 10);
				"golfstar.app".CopyTo(0, login.appId, 0, 12);
				login.MakeByteStream(wire.Client);
				frame = wire.ReadFrame();
				// Fields follow one another with no padding: int 4, long 8, long 8, key 64, then
				// appId 128.
				Assert.Equal((10000, 11002, 4 + 8 + 8 + 64 + 128), (frame.type, frame.protocol, frame.body.Length));
				Assert.Equal(3, BitConverter.ToInt32(frame.body, 0));
				Assert.Equal(1234567890123, BitConverter.ToInt64(frame.body, 4));
				Assert.Equal(-42, BitConverter.ToInt64(frame.body, 12));
				Assert.Equal(Bytes(64, 10), frame.body[20..84]);
				Assert.Equal("golfstar.app", Encoding.Unicode.GetString(frame.body, 84, 128).TrimEnd('\0'));

				sAUTH_REQ_LOGIN_AUTH_KAKAO kakao = Messages.Create<sAUTH_REQ_LOGIN_AUTH_KAKAO>(errors);
				kakao.userId = Bytes(18, 1);
				kakao.accessToken = Bytes(128, 50);
				kakao.sdkVer = Bytes(8, 200);
				kakao.MakeByteStream(wire.Client);
				frame = wire.ReadFrame();
				// The three byte arrays are written back to back, at offsets 0, 18 and 146.
				Assert.Equal((10000, 11009), (frame.type, frame.protocol));
				Assert.Equal(Bytes(18, 1), frame.body[0..18]);
				Assert.Equal(Bytes(128, 50), frame.body[18..146]);
				Assert.Equal(Bytes(8, 200), frame.body[146..154]);

				Messages.Create<sAUTH_REQ_CHANNEL>(errors).MakeByteStream(wire.Client);
				frame = wire.ReadFrame();
				// A request with no fields still sends a header, with a body of length 0.
				Assert.Equal((10000, 11003, 0), (frame.type, frame.protocol, frame.body.Length));

				sAUTH_REQ_PREVIOUS_ACCOUNT_INFO previous = Messages.Create<sAUTH_REQ_PREVIOUS_ACCOUNT_INFO>(errors);
				previous.condidateUid = 987654321;
				previous.MakeByteStream(wire.Client);
				frame = wire.ReadFrame();
				Assert.Equal((10000, 11005), (frame.type, frame.protocol));
				Assert.Equal(987654321, BitConverter.ToInt64(frame.body, 0));

				sAUTH_REQ_BIND_ACCOUNT_INFO bind = Messages.Create<sAUTH_REQ_BIND_ACCOUNT_INFO>(errors);
				bind.hubUid = 11;
				bind.guestUid = 22;
				bind.deviceId = 33;
				bind.gameIndex = 44;
				bind.choiceValue = 2;
				bind.MakeByteStream(wire.Client);
				frame = wire.ReadFrame();
				// Three longs, one int and one byte come to 8 × 3 + 4 + 1 = 29 bytes, so the body
				// has no padding.
				Assert.Equal((10000, 11006, 29), (frame.type, frame.protocol, frame.body.Length));
				Assert.Equal(new long[] { 11, 22, 33 }, new[] { BitConverter.ToInt64(frame.body, 0), BitConverter.ToInt64(frame.body, 8), BitConverter.ToInt64(frame.body, 16) });
				Assert.Equal(44, BitConverter.ToInt32(frame.body, 24));
				Assert.Equal(2, frame.body[28]);
			}
			// Checked after the using block, so errors raised while closing are counted too.
			Assert.Empty(errors);
		}

		[Fact]
		public void LoginAnswerParsesItsFields()
		{
			// The layout built here: ack byte at 0, err ushort at 1, loginId as UTF-16 from 3 to
			// 38, guestlogin at 39, a 32-byte authKey from 40, and a uint securityKey at 72.
			byte[] body = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
			body[0] = 1;
			BitConverter.GetBytes((ushort)7).CopyTo(body, 1);
			Encoding.Unicode.GetBytes("player01").CopyTo(body, 3);
			body[39] = 1;
			Bytes(32, 100).CopyTo(body, 40);
			BitConverter.GetBytes(0xCAFEF00Du).CopyTo(body, 72);

			List<AsyncSocketErrorEventArgs> errors = new List<AsyncSocketErrorEventArgs>();
			sAUTH_ANS_LOGIN_AUTH answer = Messages.Create<sAUTH_ANS_LOGIN_AUTH>(errors);
			answer.ParseByteStream(ref body);

			Assert.Empty(errors);
			Assert.Equal(1, answer.ack);
			Assert.Equal(7, answer.err);
			Assert.Equal("player01", new string(answer.loginId).TrimEnd('\0'));
			Assert.Equal(1, answer.guestlogin);
			Assert.Equal(Bytes(32, 100), answer.authKey);
			Assert.Equal(0xCAFEF00Du, answer.securityKey);
		}

		[Fact]
		public void ShortAnswerReportsItsOwnId()
		{
			List<AsyncSocketErrorEventArgs> errors = new List<AsyncSocketErrorEventArgs>();
			byte[] body = new byte[10];
			// A 10-byte body is shorter than the layout above, so parsing reports an error.
			Messages.Create<sAUTH_ANS_LOGIN_AUTH>(errors).ParseByteStream(ref body);

			// The single error carries the answer's own protocol id.
			Assert.Equal(12002, Assert.Single(errors).Protocol);
		}
	}
}
