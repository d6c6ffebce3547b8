/*
 * Sends every request class once through a single Loopback and checks that each header's server
 * type and protocol id match what its name gives. Failures are gathered so one run lists them all.
 * A second test checks that a request and an answer each report their own id when they fail.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Interface;
using NetMessage;
using Xunit;

namespace GolfStar.Tests
{
	public class RequestTests
	{
		[Fact]
		public void EveryRequestSendsItsOwnIdToItsServer()
		{
			List<string> faults = new List<string>();
			int count = 0;
			using (Loopback wire = new Loopback())
			{
				foreach (Type type in Messages.Named("REQ"))
				{
					// Classes with no MakeByteStream(CClient) are skipped and not counted.
					MethodInfo make = type.GetMethod("MakeByteStream", new[] { typeof(CClient) });
					if (make == null)
						continue;
					List<AsyncSocketErrorEventArgs> errors = new List<AsyncSocketErrorEventArgs>();
					object request = Messages.Create(type, errors);
					// arrays the caller hands in (receipts, keys) get room of their own
					foreach (FieldInfo field in type.GetFields().Where(f => f.FieldType.IsArray))
					{
						// Only array fields still null get 256 elements, so arrays a constructor
						// already made are kept.
						if (field.GetValue(request) == null)
							field.SetValue(request, Array.CreateInstance(field.FieldType.GetElementType(), 256));
					}
					make.Invoke(request, new object[] { wire.Client });
					// A request that reported an error is recorded, and no frame is read for it.
					if (errors.Count > 0)
					{
						faults.Add(type.Name + ": " + errors[0].Message);
						continue;
					}
					var frame = wire.ReadFrame();
					if (frame.protocol != Messages.IdOf(type.Name) || frame.type != Messages.ServerTypeOf(type.Name))
						faults.Add(type.Name + ": type " + frame.type + " protocol " + frame.protocol);
					count++;
				}
			}
			Assert.Empty(faults);
			// Requiring more than 100 requests keeps the test from passing when the name search
			// finds little or nothing.
			Assert.True(count > 100, count + " requests");
		}

		[Fact]
		public void TemplatesReportTheirOwnMessageOnFailure()
		{
			List<AsyncSocketErrorEventArgs> errors = new List<AsyncSocketErrorEventArgs>();
			// This client never connected, so the send is expected to fail and report the
			// request's id.
			Messages.Create<sGAME_REQ_DAILY_MISSION_STATE>(errors).MakeByteStream(new CClient());
			// Four bytes are too short for the answer, so parsing reports the answer's id.
			byte[] shortBody = new byte[4];
			Messages.Create<sGAME_ANS_DAILY_MISSION_STATE>(errors).ParseByteStream(ref shortBody);

			// The errors are expected in call order: the request's id first, then the answer's.
			Assert.Equal(new[] { (int)eSERVER_GAME_REQ.GAME_REQ_DAILY_MISSION_STATE, (int)eSERVER_GAME_ANS.GAME_ANS_DAILY_MISSION_STATE },
				errors.Select(e => e.Protocol));
		}
	}
}
