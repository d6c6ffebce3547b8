/*
 * Writes answer bodies and reads request bodies as the message classes lay them out: little-endian
 * numbers and UTF-16 chars at two bytes each. Add chooses the encoding from each value's runtime
 * type, so a literal's type sets its width. Uncast 2 writes four bytes and 1.0 writes eight.
 */
using System;
using System.IO;
using System.Text;
using NetMessage;

namespace GolfStar.Tests
{
	// an answer body written field by field, little-endian and UTF-16 as the servers write them
	public class Body
	{
		private readonly MemoryStream m_Stream = new MemoryStream();
		private readonly BinaryWriter m_Writer;

		public Body()
		{
			m_Writer = new BinaryWriter(m_Stream, Encoding.Unicode);
		}

		/// <summary>
		/// Only the ten listed types are written. Any other type, such as string or char, throws
		/// ArgumentException, and a null reaches default and fails on GetType.
		/// </summary>
		public Body Add(params object[] values)
		{
			foreach (object value in values)
			{
				switch (value)
				{
					case byte v: m_Writer.Write(v); break;
					case sbyte v: m_Writer.Write(v); break;
					case bool v: m_Writer.Write(v); break;
					case short v: m_Writer.Write(v); break;
					case ushort v: m_Writer.Write(v); break;
					case int v: m_Writer.Write(v); break;
					case uint v: m_Writer.Write(v); break;
					case long v: m_Writer.Write(v); break;
					case float v: m_Writer.Write(v); break;
					case double v: m_Writer.Write(v); break;
					default: throw new ArgumentException(value.GetType().Name);
				}
			}
			return this;
		}

		/// <summary>
		/// Writes a fixed-width field of length chars, NUL-padded after text. Text longer than
		/// length makes CopyTo throw.
		/// </summary>
		public Body Chars(string text, int length)
		{
			char[] chars = new char[length];
			text.CopyTo(0, chars, 0, text.Length);
			m_Writer.Write(chars);
			return this;
		}

		public byte[] ToArray()
		{
			// Zero-padded to MAX_PACKET_SIZE, so a parser that reads past the written fields gets
			// zeros.
			byte[] body = new byte[SIZE_DEFINE.MAX_PACKET_SIZE];
			m_Stream.ToArray().CopyTo(body, 0);
			return body;
		}

		// a request body read back field by field
		public static BinaryReader Reader(byte[] body)
		{
			return new BinaryReader(new MemoryStream(body), Encoding.Unicode);
		}

		public static string Text(char[] chars)
		{
			return new string(chars).TrimEnd('\0');
		}
	}
}
