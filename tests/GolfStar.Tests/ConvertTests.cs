using System;
using NetMessage;
using Xunit;

namespace GolfStar.Tests
{
	public class ConvertTests
	{
		/// <summary>
		/// Each ToStream call writes at pos and advances it by the field's size. Reading the same
		/// sequence with a second cursor must return every value and end at the same offset.
		/// </summary>
		[Fact]
		public void EveryPairReadsBackWhatItWrote()
		{
			byte[] stream = new byte[256];
			int pos = 0;
			CONVERT_DATA.BoolToStream(ref stream, ref pos, true);
			CONVERT_DATA.ByteToStream(ref stream, ref pos, 250);
			CONVERT_DATA.SByteToStream(ref stream, ref pos, -5);
			// Only the count passed is written: 3 of the 4 bytes, which keeps the read-back array
			// of 3 aligned.
			CONVERT_DATA.MultiByteToStream(ref stream, ref pos, new byte[] { 1, 2, 3, 4 }, 3);
			CONVERT_DATA.MultiSByteToStream(ref stream, ref pos, new sbyte[] { -1, -2 }, 2);
			CONVERT_DATA.LongToStream(ref stream, ref pos, -1234567890123);
			CONVERT_DATA.IntToStream(ref stream, ref pos, -70000);
			CONVERT_DATA.UIntToStream(ref stream, ref pos, 4000000000);
			CONVERT_DATA.ShortToStream(ref stream, ref pos, -300);
			CONVERT_DATA.UShortToStream(ref stream, ref pos, 65000);
			CONVERT_DATA.ShortToStream(ref stream, ref pos, 301);
			CONVERT_DATA.UShortToStream(ref stream, ref pos, 302);
			CONVERT_DATA.FloatToStream(ref stream, ref pos, 1.5f);
			CONVERT_DATA.DoubleToStream(ref stream, ref pos, -2.25);
			// The char field is six chars wide, 12 bytes, so "golf" is followed by two NULs.
			CONVERT_DATA.CharToStream(ref stream, ref pos, "golf".ToCharArray(), 6);
			CONVERT_DATA.ByteToStream(ref stream, ref pos, 77);
			// The sizes sum to 57 bytes, well inside the 256-byte stream, so the final byte 77
			// only lands right if every writer advanced by its own size.
			Assert.Equal(1 + 1 + 1 + 3 + 2 + 8 + 4 + 4 + 2 + 2 + 2 + 2 + 4 + 8 + 12 + 1, pos);

			int read = 0;
			bool flag = false;
			byte b = 0, last = 0;
			sbyte sb = 0;
			byte[] bytes = new byte[3];
			sbyte[] sbytes = new sbyte[2];
			long l = 0;
			int i = 0;
			uint ui = 0;
			short s = 0;
			ushort us = 0;
			float f = 0;
			double d = 0;
			// chars starts null, and the final assertion shows StreamToChar leaves it holding six
			// chars.
			char[] chars = null;
			CONVERT_DATA.StreamToBool(ref stream, ref read, ref flag);
			CONVERT_DATA.StreamToByte(ref stream, ref read, ref b);
			CONVERT_DATA.StreamToSByte(ref stream, ref read, ref sb);
			CONVERT_DATA.StreamToMultiByte(ref stream, ref read, ref bytes, 3);
			CONVERT_DATA.StreamToMultiSByte(ref stream, ref read, ref sbytes, 2);
			CONVERT_DATA.StreamToLong(ref stream, ref read, ref l);
			CONVERT_DATA.StreamToInt(ref stream, ref read, ref i);
			CONVERT_DATA.StreamToUInt(ref stream, ref read, ref ui);
			CONVERT_DATA.StreamToShort(ref stream, ref read, ref s);
			CONVERT_DATA.StreamToUShort(ref stream, ref read, ref us);
			// These overloads return the value instead of filling a ref, and they still advance
			// read by two each.
			Assert.Equal(301, CONVERT_DATA.StreamToShort(ref stream, ref read));
			Assert.Equal(302, CONVERT_DATA.StreamToUShort(ref stream, ref read));
			CONVERT_DATA.StreamToFloat(ref stream, ref read, ref f);
			CONVERT_DATA.StreamToDouble(ref stream, ref read, ref d);
			CONVERT_DATA.StreamToChar(ref stream, ref read, ref chars, 6);
			CONVERT_DATA.StreamToByte(ref stream, ref read, ref last);

			// Equal offsets mean every reader consumed exactly what its writer produced. The
			// trailing 77 would come back wrong if any reader were off by even one byte.
			Assert.Equal(pos, read);
			Assert.True(flag);
			Assert.Equal((250, -5), (b, sb));
			Assert.Equal(new byte[] { 1, 2, 3 }, bytes);
			Assert.Equal(new sbyte[] { -1, -2 }, sbytes);
			Assert.Equal((-1234567890123L, -70000, 4000000000u), (l, i, ui));
			Assert.Equal((-300, 65000), ((int)s, (int)us));
			Assert.Equal((1.5f, -2.25), (f, d));
			Assert.Equal("golf\0\0", new string(chars));
			Assert.Equal(77, last);
		}
	}
}
