// client -> server -> client
using Interface;
using System;

namespace NetMessage
{
	// 제조병따의 ETCITEM 획득 공지
	// server -> client
	public class sGAME_NOT_ETC_GAIN : AsyncSocketClass, I_PARSE_STREAM
	{
		public byte type;
		public ETCITEM etcInfo;
		public sGAME_NOT_ETC_GAIN(AsyncSocketErrorEventHandler handler)
		{
			this.etcInfo = new ETCITEM ();
			this.OnError += handler;
		}
		/// <summary>
		/// Reads a type byte, then etcInfo parses its own fields from the same running pos.
		/// Failures are reported with this notice's fixed code.
		/// </summary>
		public void ParseByteStream(ref byte[] stream) 
		{
			int pos = 0;
			try
			{
				CONVERT_DATA.StreamToByte (ref stream, ref pos, ref this.type);
				this.etcInfo.ParseByteStream (ref stream, ref pos);
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs(23111, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}
	
	// 컬렉션 정보 갱신(공지)
	public class sGAME_NOT_COLLECTION_INFO : AsyncSocketClass
	{
		/// <summary>
		/// The collection notice body is collectionId, abtCollection, abtPoint, then four short
		/// values.
		/// </summary>
		public byte collectionId;
		public ushort abtCollection;
		public ushort abtPoint;
		public short[] abt;

		public sGAME_NOT_COLLECTION_INFO(AsyncSocketErrorEventHandler handler)
		{
			// Four slots, matching the four reads in ParseByteStream.
			this.abt = new short[4];
			Array.Clear (this.abt, 0, 4);
			this.OnError += handler;
		}
		public void ParseByteStream(ref byte[] stream) 
		{
			int pos = 0;
			try
			{
				CONVERT_DATA.StreamToByte (ref stream, ref pos, ref this.collectionId);
				CONVERT_DATA.StreamToUShort (ref stream, ref pos, ref this.abtCollection);
				CONVERT_DATA.StreamToUShort (ref stream, ref pos, ref this.abtPoint);
				// The four shorts follow abtPoint directly. Each one is read through the ref
				// overload straight into its array slot.
				for (int i = 0 ; i < 4 ; i++)
				{
					CONVERT_DATA.StreamToShort (ref stream, ref pos, ref this.abt[i]);
				}
			}
			catch (Exception exception)
			{
				AsyncSocketErrorEventArgs e = new AsyncSocketErrorEventArgs(23217, exception.ToString (), exception);
				this.ErrorOccured (e);
			}
		}
	}
}
