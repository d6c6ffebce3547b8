/*
 * Tests CGameMain's network entry points: Start opens a TCP connection to the configured host and
 * port and sends a first frame, FindMessage maps a message id to its answer or notice class, and
 * Receive turns a CPacket into a parsed message. Each test builds its own CGameMain on a new
 * GameObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Interface;
using NetMessage;
using UnityEngine;
using Xunit;

namespace GolfStar.Tests
{
	public class StartTests
	{
		[Fact]
		public void StartConnectsAndSendsConnectAuth()
		{
			// Port 0 lets the OS pick a free port, which is read back from LocalEndpoint so the
			// client connects to it.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			CGameMain main = new GameObject("GameMain").AddComponent<CGameMain>();
			main.m_strServerHost = "127.0.0.1";
			main.m_nServerPort = ((IPEndPoint)listener.LocalEndpoint).Port;

			main.Start();
			using (Socket server = listener.AcceptSocket())
			{
				// Bounds each blocking receive to 5000 ms, so a frame that never arrives fails the
				// test instead of hanging it.
				server.ReceiveTimeout = 5000;
				byte[] frame = Loopback.Read(server, CClient.HEADER_SIZE + 8);
				Assert.Equal(new[] { 10000, 8, 11001 }, new int[] { BitConverter.ToUInt16(frame, 0), BitConverter.ToUInt16(frame, 2), BitConverter.ToUInt16(frame, 4) });
				Assert.Equal(gs.CConst.CL_VERSION, BitConverter.ToUInt32(frame, 6));
			}
			main.OnDestroy();
			listener.Stop();
		}

		[Fact]
		public void EveryAnswerAndNoticeIsFoundByItsIdAndParsesZeros()
		{
			// Faults are collected rather than asserted one by one, so a single run reports every
			// class that is not found or fails to parse.
			List<string> faults = new List<string>();
			Type[] classes = Messages.Named("ANS").Concat(Messages.Named("NOT")).ToArray();
			foreach (Type type in classes)
			{
				if (CGameMain.FindMessage(Messages.IdOf(type.Name)) != type)
					faults.Add(type.Name + " not found");
				List<AsyncSocketErrorEventArgs> errors = new List<AsyncSocketErrorEventArgs>();
				object answer = Messages.Create(type, errors);
				byte[] body = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
				type.GetMethod("ParseByteStream", new[] { typeof(byte[]).MakeByRefType() }).Invoke(answer, new object[] { body });
				if (errors.Count > 0)
					faults.Add(type.Name + ": " + errors[0].Message);
			}
			Assert.Empty(faults);
			// Keeps the loop from passing vacuously if the reflection lookup returns no classes.
			Assert.True(classes.Length > 250, classes.Length + " classes");
		}

		[Fact]
		public void ReceiveParsesKnownFramesAndReportsUnknownOnes()
		{
			CGameMain main = new GameObject("GameMain").AddComponent<CGameMain>();
			CPacket login = new CPacket();
			login.MSGID = (short)eSERVER_AUTH_ANS.AUTH_ANS_LOGIN_AUTH;
			// The assertions below expect the byte at data[0] back as ack and the UTF-16 "golfer"
			// written from offset 3 back as loginId.
			login.data[0] = 1;
			Encoding.Unicode.GetBytes("golfer").CopyTo(login.data, 3);

			sAUTH_ANS_LOGIN_AUTH answer = Assert.IsType<sAUTH_ANS_LOGIN_AUTH>(main.Receive(login));
			Assert.Equal(1, answer.ack);
			Assert.Equal("golfer", Body.Text(answer.loginId));

			CPacket unknown = new CPacket();
			unknown.MSGID = 4321;
			Assert.Null(main.Receive(unknown));
			// This request id is expected to resolve to no class, unlike the answer and notice ids
			// checked above.
			Assert.Null(CGameMain.FindMessage((int)eSERVER_GAME_REQ.GAME_REQ_CHAT));
		}
	}
}
