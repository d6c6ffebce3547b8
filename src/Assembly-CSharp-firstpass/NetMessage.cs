/*
 * Converts game records to and from a flat byte buffer for network messages, with no length
 * prefixes, tags or padding. CONVERT_DATA holds the primitive writers (the XToStream methods) and
 * readers (the StreamToX methods). Each one copies a value at a shared cursor pos and then
 * advances pos by that value's width. Every record class reads its fields, and where it has
 * MakeByteStream also writes them, in one fixed order by calling these helpers. Nested records
 * such as DBTIMESTAMP, ENCHANTINFO and ITEM_OPTION are handled through their own methods with the
 * same stream and pos, so one cursor walks a whole message. The layout exists only as call order,
 * so a record's Make and Parse methods and the peer on the other side must list fields
 * identically; adding or reordering one call shifts every later field.
 */
using System;
using System.Text;

namespace NetMessage
{
	/// <summary>
	/// Multi-byte values go through BitConverter, so they are laid out in the host's byte order,
	/// which is little-endian on common platforms; a peer using the other order would read swapped
	/// values. None of the helpers check bounds or reassign stream, so the caller must size the
	/// buffer in advance. A copy or read past the end throws before pos is advanced, which leaves
	/// pos at the start of the value that failed.
	/// </summary>
	public class CONVERT_DATA
	{
		public static string STR_MAKEBYTESTREAM_ERROR	= "MakeByteStream Error";

		/// <summary>
		/// BitConverter.GetBytes(bool) returns a single byte, 1 for true and 0 for false, so
		/// exactly one byte is written.
		/// </summary>
		public static void BoolToStream( ref byte[] stream, ref int pos, bool value )
		{
			Buffer.BlockCopy( BitConverter.GetBytes( value ), 0, stream, pos, 1 );
			pos	+= 1;
		}

		public static void ByteToStream( ref byte[] stream, ref int pos, byte value )
		{
			stream[ pos ]	= value;
			pos				+= 1;
		}

		/// <summary>
		/// The cast keeps the bit pattern: -1 is stored as 255, and StreamToSByte turns 255 back
		/// into -1.
		/// </summary>
		public static void SByteToStream( ref byte[] stream, ref int pos, sbyte value )
		{
			stream[ pos ]	= (byte)value;
			pos				+= 1;
		}

		/// <summary>
		/// Copies the first len bytes of value, so value must hold at least len bytes and stream
		/// must have len free bytes from pos. With len 0 nothing is copied and pos stays the same.
		/// </summary>
		public static void MultiByteToStream( ref byte[] stream, ref int pos, byte[] value, int len )
		{
			Buffer.BlockCopy( value, 0, stream, pos, len );
			pos	+= len;
		}

		/// <summary>
		/// Buffer.BlockCopy counts bytes, and an sbyte is one byte wide, so len is both the element
		/// count and the byte count here.
		/// </summary>
		public static void MultiSByteToStream( ref byte[] stream, ref int pos, sbyte[] value, int len )
		{
			Buffer.BlockCopy( value, 0, stream, pos, len );
			pos	+= len;
		}

		/// <summary>
		/// Eight bytes in host order; the int, uint, short, ushort, float and double writers below
		/// follow the same pattern with their own widths of 4 or 2 or 8.
		/// </summary>
		public static void LongToStream( ref byte[] stream, ref int pos, long value )
		{
			Buffer.BlockCopy( BitConverter.GetBytes( value ), 0, stream, pos, 8 );
			pos	+= 8;
		}

		public static void IntToStream( ref byte[] stream, ref int pos, int value )
		{
			Buffer.BlockCopy( BitConverter.GetBytes( value ), 0, stream, pos, 4 );
			pos	+= 4;
		}

		public static void UIntToStream( ref byte[] stream, ref int pos, uint value )
		{
			Buffer.BlockCopy( BitConverter.GetBytes( value ), 0, stream, pos, 4 );
			pos	+= 4;
		}

		public static void ShortToStream( ref byte[] stream, ref int pos, Int16 value )
		{
			Buffer.BlockCopy( BitConverter.GetBytes( value ), 0, stream, pos, 2 );
			pos	+= 2;
		}

		public static void UShortToStream( ref byte[] stream, ref int pos, UInt16 value )
		{
			Buffer.BlockCopy( BitConverter.GetBytes( value ), 0, stream, pos, 2 );
			pos	+= 2;
		}

		/// <summary>
		/// The raw single-precision bits are copied rather than a rounded or text form, so
		/// StreamToFloat restores the same value bit for bit.
		/// </summary>
		public static void FloatToStream( ref byte[] stream, ref int pos, float value )
		{
			Buffer.BlockCopy( BitConverter.GetBytes( value ), 0, stream, pos, 4 );
			pos	+= 4;
		}

		public static void DoubleToStream( ref byte[] stream, ref int pos, double value )
		{
			Buffer.BlockCopy( BitConverter.GetBytes( value ), 0, stream, pos, 8 );
			pos	+= 8;
		}

		/// <summary>
		/// Writes a fixed-width UTF-16 field of len characters. A default UnicodeEncoding is
		/// little-endian and GetBytes adds no byte-order mark, so each char becomes two bytes. The
		/// copy covers the whole value array, but pos moves by 2 * len. Example: len 8 with a
		/// 5-char array writes 10 bytes and advances pos by 16, leaving the last 6 bytes of the
		/// field as they already were in stream, which is zero in a freshly allocated buffer.
		/// </summary>
		public static void CharToStream( ref byte[] stream, ref int pos, char[] value, int len )
		{
			UnicodeEncoding unicode = new UnicodeEncoding();
			Buffer.BlockCopy( unicode.GetBytes( value ), 0, stream, pos, unicode.GetByteCount( value ) );
			pos	+= 2 * len;
		}


		/// <summary>
		/// Any nonzero byte reads as true, so a stored 2 comes back as true and would be written
		/// out again as 1.
		/// </summary>
		public static void StreamToBool( ref byte[] stream, ref int pos, ref bool value )
		{
			value	= BitConverter.ToBoolean( stream, pos );
			pos		+= 1;
		}

		public static void StreamToByte( ref byte[] stream, ref int pos, ref byte value )
		{
			value	= stream[ pos ];
			pos		+= 1;
		}

		public static void StreamToSByte( ref byte[] stream, ref int pos, ref sbyte value )
		{
			value	= (sbyte)stream[ pos ];
			pos		+= 1;
		}

		/// <summary>
		/// Fills value in place, so the caller must already have allocated it with at least len
		/// elements; the ref is never used to replace the array.
		/// </summary>
		public static void StreamToMultiByte( ref byte[] stream, ref int pos, ref byte[] value, int len )
		{
			Buffer.BlockCopy( stream, pos, value, 0, len );
			pos	+= len;
		}

		public static void StreamToMultiSByte( ref byte[] stream, ref int pos, ref sbyte[] value, int len )
		{
			Buffer.BlockCopy( stream, pos, value, 0, len );
			pos	+= len;
		}

		/// <summary>
		/// Reads the 8 bytes at pos in host order, mirroring LongToStream; the readers below follow
		/// the same pattern with widths 4 and 2.
		/// </summary>
		public static void StreamToLong( ref byte[] stream, ref int pos, ref long value )
		{
			value	= BitConverter.ToInt64( stream, pos );
			pos		+= 8;
		}

		public static void StreamToInt( ref byte[] stream, ref int pos, ref int value )
		{
			value	= BitConverter.ToInt32( stream, pos );
			pos		+= 4;
		}

		public static void StreamToUInt( ref byte[] stream, ref int pos, ref uint value )
		{
			value	= BitConverter.ToUInt32( stream, pos );
			pos		+= 4;
		}

		public static void StreamToShort( ref byte[] stream, ref int pos, ref Int16 value )
		{
			value	= BitConverter.ToInt16( stream, pos );
			pos		+= 2;
		}

		/// <summary>
		/// Returning form of StreamToShort, needed where the target cannot be passed by ref. One
		/// such target is the ability indexer used by CHAR_INFO_ and CHAR_TINY_INFO_, because C#
		/// does not allow ref on an indexer or property result.
		/// </summary>
		public static Int16 StreamToShort( ref byte[] stream, ref int pos )
		{
			Int16 value	= BitConverter.ToInt16( stream, pos );
			pos		+= 2;

			return value;
		}

		public static void StreamToUShort( ref byte[] stream, ref int pos, ref UInt16 value )
		{
			value	= BitConverter.ToUInt16( stream, pos );
			pos		+= 2;
		}

		/// <summary>
		/// Returning form used for the itemCount properties of USEITEM, ETCITEM and CHANCEITEM,
		/// which cannot be passed by ref.
		/// </summary>
		public static UInt16 StreamToUShort( ref byte[] stream, ref int pos )
		{
			UInt16 value	= BitConverter.ToUInt16( stream, pos );
			pos		+= 2;

			return value;
		}

		public static void StreamToFloat( ref byte[] stream, ref int pos, ref float value )
		{
			value	= BitConverter.ToSingle( stream, pos );
			pos		+= 4;
		}

		public static void StreamToDouble( ref byte[] stream, ref int pos, ref double value )
		{
			value	= BitConverter.ToDouble( stream, pos );
			pos		+= 8;
		}

		/// <summary>
		/// Decodes len * 2 bytes as little-endian UTF-16 into a new array of len characters, which
		/// replaces whatever array the caller passed in. Padding left by CharToStream comes back as
		/// trailing characters (zero chars for zero bytes) and is not trimmed. Example: len 8 reads
		/// the 16 bytes at pos and advances pos by 16.
		/// </summary>
		public static void StreamToChar( ref byte[] stream, ref int pos, ref char[] value, int len )
		{
			UnicodeEncoding unicode = new UnicodeEncoding();
			value	= unicode.GetChars( stream, pos, len * 2 );
			pos		+= 2 * len;
		}
	}

	//
	// CHAR_INFO_
	//
	public class CHAR_INFO_
	{
		/// <summary>
		/// This record can be parsed but not written. It occupies 88 bytes: 8 (uId) + 12 (gpMoney,
		/// star, coin) + 2 (drink) + 16 (lastDrinkRecvTime) + 2 (grade, level) + 4 (exp) + 2
		/// (abtPoint) + 8 (four ability shorts) + 3 (two inventory counts, charType) + 8 (face and
		/// hair shorts) + 1 (languageCode) + 2 (abtCollection) + 12 (three trophyInfo ints) + 8
		/// (fever fields).
		/// </summary>
		public long		uId;
		public int		gpMoney;
		public int		star;
		public int		coin;
		public UInt16	drink;
		public DBTIMESTAMP	lastDrinkRecvTime;
		public byte		grade;
		public byte		level;
		public int		exp;
		public UInt16	abtPoint;
		public Ability	ability;
		public byte		golfInventoryCount;
		public byte		useInventoryCount;
		public byte		charType;
		public Int16	faceType;
		public Int16	faceSkin;
		public Int16	hairType;
		public Int16	hairSkin;
		public byte		languageCode;
		public UInt16	abtCollection;
		public int[]	trophyInfo;
		public int		feverPoint;
		public int		feverCount;

		/// <summary>
		/// Allocates the nested objects and the three-slot trophy array up front, because
		/// ParseByteStream writes into them rather than creating them; a null here would make
		/// parsing throw partway through.
		/// </summary>
		public CHAR_INFO_()
		{
			this.lastDrinkRecvTime	= new DBTIMESTAMP();
			this.ability			= new Ability();

			this.trophyInfo			= new int[ 3 ];
			System.Array.Clear( this.trophyInfo, 0, 3 );
		}

		/// <summary>
		/// Fields must be read in exactly this order, and the cursor carries on through the nested
		/// timestamp parse. If the stream runs short, the exception escapes with every field before
		/// the failing one already overwritten.
		/// </summary>
		public void ParseByteStream( ref byte[] stream, ref int pos )
		{
			CONVERT_DATA.StreamToLong( ref stream, ref pos, ref uId );
			CONVERT_DATA.StreamToInt( ref stream, ref pos, ref gpMoney );
			CONVERT_DATA.StreamToInt( ref stream, ref pos, ref star );
			CONVERT_DATA.StreamToInt( ref stream, ref pos, ref coin );
			CONVERT_DATA.StreamToUShort( ref stream, ref pos, ref drink );
			lastDrinkRecvTime.ParseByteStream( ref stream, ref pos );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref grade );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref level );
			CONVERT_DATA.StreamToInt( ref stream, ref pos, ref exp );
			CONVERT_DATA.StreamToUShort( ref stream, ref pos, ref abtPoint );
			// Four signed 16-bit values fill ability slots 0 to 3 through its indexer, which is
			// why the returning StreamToShort is used here.
			for( int i = 0 ; i < 4 ; ++i )
				ability[ i ]	= CONVERT_DATA.StreamToShort( ref stream, ref pos );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref golfInventoryCount );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref useInventoryCount );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref charType );
			CONVERT_DATA.StreamToShort( ref stream, ref pos, ref faceType );
			CONVERT_DATA.StreamToShort( ref stream, ref pos, ref faceSkin );
			CONVERT_DATA.StreamToShort( ref stream, ref pos, ref hairType );
			CONVERT_DATA.StreamToShort( ref stream, ref pos, ref hairSkin );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref languageCode );
			CONVERT_DATA.StreamToUShort( ref stream, ref pos, ref abtCollection );
			// Array elements can be passed by ref directly. The loop bound 3 must match the array
			// size set in the constructor.
			for( int i = 0 ; i < 3; ++i )
				CONVERT_DATA.StreamToInt( ref stream, ref pos, ref trophyInfo[ i ] );
			CONVERT_DATA.StreamToInt( ref stream, ref pos, ref feverPoint );
			CONVERT_DATA.StreamToInt( ref stream, ref pos, ref feverCount );
		}
	}

	//
	// CHAR_TINY_INFO_
	//
	public class CHAR_TINY_INFO_
	{
		/// <summary>
		/// Compact form of 11 bytes (three single bytes, then four shorts), parsed only. Its
		/// leading bytes come in the order charType, grade, level, which differs from the placement
		/// of these fields in CHAR_INFO_.
		/// </summary>
		public byte		charType;
		public byte		grade;
		public byte		level;
		public Ability	ability;

		public CHAR_TINY_INFO_()
		{
			// ability must exist before ParseByteStream writes its four slots.
			this.ability = new Ability();
		}
		
		public void ParseByteStream( ref byte[] stream, ref int pos )
		{
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref charType );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref grade );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref level );
			for( int i = 0 ; i < 4 ; ++i )
				ability[ i ] = CONVERT_DATA.StreamToShort( ref stream, ref pos );
		}
	}

	//
	// DBTIMESTAMP
	//
	public class DBTIMESTAMP
	{
		/// <summary>
		/// Six UInt16 fields and a UInt32 fraction, 16 bytes in declaration order. No field is
		/// range-checked, so any value read is kept as it is.
		/// </summary>
		public UInt16			year;
		public UInt16			month;
		public UInt16			day;
		public UInt16			hour;
		public UInt16			minute;
		public UInt16			second;
		public UInt32			fraction;

		public DBTIMESTAMP()
		{}

		/// <summary>
		/// Writes the same order that ParseByteStream reads, and the two must stay in step, since
		/// ITEM_OPTION, USEITEM, CHANCEITEM and CHAR_INFO_ embed this layout.
		/// </summary>
		public void MakeByteStream( ref byte[] stream, ref int pos )
		{
			CONVERT_DATA.UShortToStream( ref stream, ref pos, year );
			CONVERT_DATA.UShortToStream( ref stream, ref pos, month );
			CONVERT_DATA.UShortToStream( ref stream, ref pos, day );
			CONVERT_DATA.UShortToStream( ref stream, ref pos, hour );
			CONVERT_DATA.UShortToStream( ref stream, ref pos, minute );
			CONVERT_DATA.UShortToStream( ref stream, ref pos, second );
			CONVERT_DATA.UIntToStream( ref stream, ref pos, fraction );
		}

		public void ParseByteStream( ref byte[] stream, ref int pos )
		{
			CONVERT_DATA.StreamToUShort( ref stream, ref pos, ref year );
			CONVERT_DATA.StreamToUShort( ref stream, ref pos, ref month );
			CONVERT_DATA.StreamToUShort( ref stream, ref pos, ref day );
			CONVERT_DATA.StreamToUShort( ref stream, ref pos, ref hour );
			CONVERT_DATA.StreamToUShort( ref stream, ref pos, ref minute );
			CONVERT_DATA.StreamToUShort( ref stream, ref pos, ref second );
			CONVERT_DATA.StreamToUInt( ref stream, ref pos, ref fraction );
		}

		/// <summary>
		/// Debug text with no zero padding; a default instance prints [0.0.0 0:0:0:0], with
		/// fraction shown as its raw integer after a third colon.
		/// </summary>
		public override string ToString()
		{
			return "[" + year + "." + month + "." + day + " " + hour + ":" + minute + ":" + second + ":" + fraction + "]";
		}
	}

	//
	// ITEM_OPTION
	//
	public class ITEM_OPTION
	{
		/// <summary>
		/// Two shorts followed by a timestamp, 20 bytes in total.
		/// </summary>
		public Int16			currentIndex;
		public Int16			beforeIndex;
		public DBTIMESTAMP		limitedTime;

		public ITEM_OPTION()
		{
			// limitedTime is created here so that both Make and Parse can delegate to it without a
			// null check.
			this.limitedTime	= new DBTIMESTAMP();
		}

		public void MakeByteStream( ref byte[] stream, ref int pos )
		{
			CONVERT_DATA.ShortToStream( ref stream, ref pos, currentIndex );
			CONVERT_DATA.ShortToStream( ref stream, ref pos, beforeIndex );
			limitedTime.MakeByteStream( ref stream, ref pos );
		}

		public void ParseByteStream( ref byte[] stream, ref int pos )
		{
			CONVERT_DATA.StreamToShort( ref stream, ref pos, ref currentIndex );
			CONVERT_DATA.StreamToShort( ref stream, ref pos, ref beforeIndex );
			limitedTime.ParseByteStream( ref stream, ref pos );
		}
	}

	//
	// FASHION_EQUIP_INFO
	//
	public class FASHION_EQUIP_INFO
	{
		/// <summary>
		/// Takes 15 bytes: itemId (2), four abt shorts (8), then five single bytes. CLUB_EQUIP_INFO
		/// and GOLFBAG_EQUIP_INFO inherit this layout unchanged.
		/// </summary>
		public UInt16			itemId;
		public Int16[]			abt;
		public byte				itemRank;
		public byte				enchantRank;
		public byte				enchantRankMax;
		public byte				enchantTryCount;
		public byte				enchantTryCountMax;

		public FASHION_EQUIP_INFO()
		{
			// abt is fixed at four entries, matching the 4 in both loops below; a shorter array
			// would throw during either pass.
			this.abt	= new Int16[ 4 ];
			System.Array.Clear( this.abt, 0, 4 );
		}

		public void MakeByteStream( ref byte[] stream, ref int pos )
		{
			CONVERT_DATA.UShortToStream( ref stream, ref pos, itemId );
			for( int i = 0; i < 4; ++i )
				CONVERT_DATA.ShortToStream( ref stream, ref pos, abt[ i ] );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, itemRank );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, enchantRank );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, enchantRankMax );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, enchantTryCount );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, enchantTryCountMax );
		}

		public void ParseByteStream( ref byte[] stream, ref int pos )
		{
			CONVERT_DATA.StreamToUShort( ref stream, ref pos, ref itemId );
			for( int i = 0; i < 4; ++i )
				CONVERT_DATA.StreamToShort( ref stream, ref pos, ref abt[ i ] );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref itemRank );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref enchantRank );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref enchantRankMax );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref enchantTryCount );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref enchantTryCountMax );
		}
	}

	//
	// CLUB_EQUIP_INFO
	//
	public class CLUB_EQUIP_INFO : FASHION_EQUIP_INFO
	{
		/// <summary>
		/// Adds no fields or overrides, so it reads and writes exactly the 15-byte
		/// FASHION_EQUIP_INFO layout.
		/// </summary>
		public CLUB_EQUIP_INFO() : base()
		{}
	}

	//
	// GOLFBAG_EQUIP_INFO
	//
	public class GOLFBAG_EQUIP_INFO : FASHION_EQUIP_INFO
	{
		/// <summary>
		/// Like CLUB_EQUIP_INFO, this adds nothing to the base layout.
		/// </summary>
		public GOLFBAG_EQUIP_INFO() : base()
		{}
	}

	//
	// CHAR_FASHION_INFO
	//
	public class CHAR_FASHION_INFO
	{
		/// <summary>
		/// Five equipment entries back to back, 5 × 15 = 75 bytes, parsed only.
		/// </summary>
		public FASHION_EQUIP_INFO[]		eqFashion;

		public CHAR_FASHION_INFO()
		{
			// Every slot gets a fresh entry, because ParseByteStream calls into each one and a
			// null slot would throw.
			this.eqFashion = new FASHION_EQUIP_INFO[ 5 ];

			for( int i = 0; i < 5; ++i )
				eqFashion[ i ] = new FASHION_EQUIP_INFO();
		}

		public void ParseByteStream( ref byte[] stream, ref int pos )
		{
			for( int i = 0; i < 5; ++i )
				eqFashion[ i ].ParseByteStream( ref stream, ref pos );
		}
	}

	//
	// ENCHANTINFO
	//
	public class ENCHANTINFO
	{
		/// <summary>
		/// Takes 12 bytes: four shorts, then four single bytes. It matches FASHION_EQUIP_INFO's
		/// enchant fields but lacks itemId and itemRank, so the two layouts are not
		/// interchangeable.
		/// </summary>
		public Int16[]			abt;
		public byte				enchantRank;
		public byte				enchantRankMax;
		public byte				enchantTryCount;
		public byte				enchantTryCountMax;

		public ENCHANTINFO()
		{
			this.abt	= new Int16[ 4 ];
			System.Array.Clear( this.abt, 0, 4 );
		}

		public void MakeByteStream( ref byte[] stream, ref int pos )
		{
			for( int i = 0; i < 4; ++i )
				CONVERT_DATA.ShortToStream( ref stream, ref pos, abt[ i ] );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, enchantRank );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, enchantRankMax );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, enchantTryCount );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, enchantTryCountMax );
		}

		public void ParseByteStream( ref byte[] stream, ref int pos )
		{
			for( int i = 0; i < 4; ++i )
				CONVERT_DATA.StreamToShort( ref stream, ref pos, ref abt[ i ] );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref enchantRank );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref enchantRankMax );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref enchantTryCount );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref enchantTryCountMax );
		}
	}

	//
	// FASHIONSLOTINFO
	//
	public class FASHIONSLOTINFO
	{
		/// <summary>
		/// One slot byte followed by the 12-byte ENCHANTINFO, 13 bytes in total.
		/// </summary>
		public byte				slotId;
		public ENCHANTINFO		enchantInfo;

		public FASHIONSLOTINFO()
		{
			this.enchantInfo	= new ENCHANTINFO();
		}

		public void MakeByteStream( ref byte[] stream, ref int pos )
		{
			CONVERT_DATA.ByteToStream( ref stream, ref pos, slotId );
			enchantInfo.MakeByteStream( ref stream, ref pos );
		}

		public void ParseByteStream( ref byte[] stream, ref int pos )
		{
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref slotId );
			enchantInfo.ParseByteStream( ref stream, ref pos );
		}
	}

	//
	// FASHIONITEM
	//
	public class FASHIONITEM
	{
		/// <summary>
		/// Takes 7 bytes: itemId, inventoryIndex, equipPos, count. inventoryIndex is a signed short
		/// here, whereas the other item classes use a signed byte.
		/// </summary>
		public UInt16			itemId;
		public Int16			inventoryIndex;
		public byte				equipPos;
		public UInt16			count;

		public FASHIONITEM()
		{}

		public void MakeByteStream( ref byte[] stream, ref int pos )
		{
			CONVERT_DATA.UShortToStream( ref stream, ref pos, itemId );
			CONVERT_DATA.ShortToStream( ref stream, ref pos, inventoryIndex );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, equipPos );
			CONVERT_DATA.UShortToStream( ref stream, ref pos, count );
		}

		public void ParseByteStream( ref byte[] stream, ref int pos )
		{
			CONVERT_DATA.StreamToUShort( ref stream, ref pos, ref itemId );
			CONVERT_DATA.StreamToShort( ref stream, ref pos, ref inventoryIndex );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref equipPos );
			CONVERT_DATA.StreamToUShort( ref stream, ref pos, ref count );
		}
	}

	//
	// CLUBITEM
	//
	public class CLUBITEM
	{
		/// <summary>
		/// Takes 53 bytes: a 5-byte header (itemId 2, inventoryIndex, equipPos, itemRank), 12 for
		/// enchantInfo, 20 for option, 1 for skillLevel, 12 for the three skill points and 3 for
		/// the skill bytes. GOLFBAGITEM and CORVERITEM repeat this layout field for field.
		/// </summary>
		public UInt16			itemId;
		/// <summary>
		/// Stored as a signed byte, so indexes above 127 cannot be represented; a stored 255 reads
		/// back as -1.
		/// </summary>
		public sbyte			inventoryIndex;
		public byte				equipPos;
		public byte				itemRank;

		public ENCHANTINFO		enchantInfo;
		public ITEM_OPTION		option;
		public byte				skillLevel;
		public int				skill1Point;
		public int				skill2Point;
		public int				skill3Point;
		public byte				skill1;
		public byte				skill2;
		public byte				skill3;

		public CLUBITEM()
		{
			// The nested objects are created here because both Make and Parse delegate into them.
			this.enchantInfo	= new ENCHANTINFO();
			this.option			= new ITEM_OPTION();
		}

		/// <summary>
		/// The skill points are written before the skill ids in this exact order, which
		/// ParseByteStream mirrors.
		/// </summary>
		public void MakeByteStream( ref byte[] stream, ref int pos )
		{
			CONVERT_DATA.UShortToStream( ref stream, ref pos, itemId );
			CONVERT_DATA.SByteToStream( ref stream, ref pos, inventoryIndex );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, equipPos );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, itemRank );
			enchantInfo.MakeByteStream( ref stream, ref pos );
			option.MakeByteStream( ref stream, ref pos );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, skillLevel );
			CONVERT_DATA.IntToStream( ref stream, ref pos, skill1Point );
			CONVERT_DATA.IntToStream( ref stream, ref pos, skill2Point );
			CONVERT_DATA.IntToStream( ref stream, ref pos, skill3Point );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, skill1 );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, skill2 );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, skill3 );
		}

		public void ParseByteStream( ref byte[] stream, ref int pos )
		{
			CONVERT_DATA.StreamToUShort( ref stream, ref pos, ref itemId );
			CONVERT_DATA.StreamToSByte( ref stream, ref pos, ref inventoryIndex );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref equipPos );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref itemRank );
			enchantInfo.ParseByteStream( ref stream, ref pos );
			option.ParseByteStream( ref stream, ref pos );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref skillLevel );
			CONVERT_DATA.StreamToInt( ref stream, ref pos, ref skill1Point );
			CONVERT_DATA.StreamToInt( ref stream, ref pos, ref skill2Point );
			CONVERT_DATA.StreamToInt( ref stream, ref pos, ref skill3Point );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref skill1 );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref skill2 );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref skill3 );
		}
	}

	//
	// USEITEM
	//
	public class USEITEM
	{
		/// <summary>
		/// Takes 24 bytes: itemId, inventoryIndex (signed byte), equipPos, itemCount, period, then
		/// the 16-byte validDate.
		/// </summary>
		public UInt16					itemId;
		public sbyte					inventoryIndex;
		public byte						equipPos;
		/// <summary>
		/// The count lives only inside this EncryptionDataUShort object and is reached through the
		/// itemCount property's GetData and SetData; no plain field exists to pass by ref.
		/// </summary>
		private EncryptionDataUShort	_itemCount	= new EncryptionDataUShort( 0 );
		public Int16					period;
		public DBTIMESTAMP				validDate;

		public USEITEM()
		{
			this.validDate	= new DBTIMESTAMP();
		}

		public UInt16 itemCount {
			get { return _itemCount.GetData();   }
			set { _itemCount.SetData( value );   }
		}

		public void MakeByteStream( ref byte[] stream, ref int pos )
		{
			CONVERT_DATA.UShortToStream( ref stream, ref pos, itemId );
			CONVERT_DATA.SByteToStream( ref stream, ref pos, inventoryIndex );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, equipPos );
			// Reads the count through the property getter, so the bytes written are whatever
			// GetData returns.
			CONVERT_DATA.UShortToStream( ref stream, ref pos, itemCount );
			CONVERT_DATA.ShortToStream( ref stream, ref pos, period );
			validDate.MakeByteStream( ref stream, ref pos );
		}

		public void ParseByteStream( ref byte[] stream, ref int pos )
		{
			CONVERT_DATA.StreamToUShort( ref stream, ref pos, ref itemId );
			CONVERT_DATA.StreamToSByte( ref stream, ref pos, ref inventoryIndex );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref equipPos );
			// The value is stored through the property setter, and so through SetData.
			itemCount = CONVERT_DATA.StreamToUShort( ref stream, ref pos );
			CONVERT_DATA.StreamToShort( ref stream, ref pos, ref period );
			validDate.ParseByteStream( ref stream, ref pos );
		}
	}

	//
	// USEFUNCTIONITEM
	//
	public class USEFUNCTIONITEM
	{
		/// <summary>
		/// Takes 6 bytes, parsed only: a 32-bit shopId followed by a UInt16 count.
		/// </summary>
		public int				shopId;
		public UInt16			count;

		public USEFUNCTIONITEM()
		{}

		public void ParseByteStream( ref byte[] stream, ref int pos )
		{
			CONVERT_DATA.StreamToInt( ref stream, ref pos, ref shopId );
			CONVERT_DATA.StreamToUShort(ref stream, ref pos, ref count);
		}
	}

	//
	// GOLFBAGITEM
	//
	public class GOLFBAGITEM
	{
		/// <summary>
		/// Uses the same 53-byte layout as CLUBITEM, but each class lists its own calls, so a
		/// layout change in one is not carried over to the other.
		/// </summary>
		public UInt16			itemId;
		public sbyte			inventoryIndex;
		public byte				equipPos;
		public byte				itemRank;

		public ENCHANTINFO		enchantInfo;
		public ITEM_OPTION		option;
		public byte				skillLevel;
		public int				skill1Point;
		public int				skill2Point;
		public int				skill3Point;
		public byte				skill1;
		public byte				skill2;
		public byte				skill3;

		public GOLFBAGITEM()
		{
			this.enchantInfo	= new ENCHANTINFO();
			this.option			= new ITEM_OPTION();
		}

		public void MakeByteStream( ref byte[] stream, ref int pos )
		{
			CONVERT_DATA.UShortToStream( ref stream, ref pos, itemId );
			CONVERT_DATA.SByteToStream( ref stream, ref pos, inventoryIndex );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, equipPos );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, itemRank );
			enchantInfo.MakeByteStream( ref stream, ref pos );
			option.MakeByteStream( ref stream, ref pos );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, skillLevel );
			CONVERT_DATA.IntToStream( ref stream, ref pos, skill1Point );
			CONVERT_DATA.IntToStream( ref stream, ref pos, skill2Point );
			CONVERT_DATA.IntToStream( ref stream, ref pos, skill3Point );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, skill1 );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, skill2 );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, skill3 );
		}

		public void ParseByteStream( ref byte[] stream, ref int pos )
		{
			CONVERT_DATA.StreamToUShort( ref stream, ref pos, ref itemId );
			CONVERT_DATA.StreamToSByte( ref stream, ref pos, ref inventoryIndex );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref equipPos );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref itemRank );
			enchantInfo.ParseByteStream( ref stream, ref pos );
			option.ParseByteStream( ref stream, ref pos );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref skillLevel );
			CONVERT_DATA.StreamToInt( ref stream, ref pos, ref skill1Point );
			CONVERT_DATA.StreamToInt( ref stream, ref pos, ref skill2Point );
			CONVERT_DATA.StreamToInt( ref stream, ref pos, ref skill3Point );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref skill1 );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref skill2 );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref skill3 );
		}
	}

	//
	// CORVERITEM
	//
	public class CORVERITEM
	{
		/// <summary>
		/// Also the 53-byte CLUBITEM layout, kept in its own copy of the calls.
		/// </summary>
		public UInt16			itemId;
		public sbyte			inventoryIndex;
		public byte				equipPos;
		public byte				itemRank;

		public ENCHANTINFO		enchantInfo;
		public ITEM_OPTION		option;
		public byte				skillLevel;
		public int				skill1Point;
		public int				skill2Point;
		public int				skill3Point;
		public byte				skill1;
		public byte				skill2;
		public byte				skill3;

		public CORVERITEM()
		{
			this.enchantInfo	= new ENCHANTINFO();
			this.option			= new ITEM_OPTION();
		}

		public void MakeByteStream( ref byte[] stream, ref int pos )
		{
			CONVERT_DATA.UShortToStream( ref stream, ref pos, itemId );
			CONVERT_DATA.SByteToStream( ref stream, ref pos, inventoryIndex );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, equipPos );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, itemRank );
			enchantInfo.MakeByteStream( ref stream, ref pos );
			option.MakeByteStream( ref stream, ref pos );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, skillLevel );
			CONVERT_DATA.IntToStream( ref stream, ref pos, skill1Point );
			CONVERT_DATA.IntToStream( ref stream, ref pos, skill2Point );
			CONVERT_DATA.IntToStream( ref stream, ref pos, skill3Point );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, skill1 );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, skill2 );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, skill3 );
		}

		public void ParseByteStream( ref byte[] stream, ref int pos )
		{
			CONVERT_DATA.StreamToUShort( ref stream, ref pos, ref itemId );
			CONVERT_DATA.StreamToSByte( ref stream, ref pos, ref inventoryIndex );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref equipPos );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref itemRank );
			enchantInfo.ParseByteStream( ref stream, ref pos );
			option.ParseByteStream( ref stream, ref pos );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref skillLevel );
			CONVERT_DATA.StreamToInt( ref stream, ref pos, ref skill1Point );
			CONVERT_DATA.StreamToInt( ref stream, ref pos, ref skill2Point );
			CONVERT_DATA.StreamToInt( ref stream, ref pos, ref skill3Point );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref skill1 );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref skill2 );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref skill3 );
		}
	}

	//
	// ETCITEM
	//
	public class ETCITEM
	{
		/// <summary>
		/// Takes 5 bytes, with itemCount placed between itemId and inventoryIndex. In USEITEM the
		/// index comes before the count, so the byte order follows the calls, not the declarations.
		/// </summary>
		public UInt16					itemId;
		public sbyte					inventoryIndex;
		private EncryptionDataUShort	_itemCount	= new EncryptionDataUShort( 0 );

		public ETCITEM()
		{}

		public UInt16 itemCount {
			get { return _itemCount.GetData();   }
			set { _itemCount.SetData( value );   }
		}

		public void MakeByteStream( ref byte[] stream, ref int pos )
		{
			CONVERT_DATA.UShortToStream( ref stream, ref pos, itemId );
			CONVERT_DATA.UShortToStream( ref stream, ref pos, itemCount );
			CONVERT_DATA.SByteToStream( ref stream, ref pos, inventoryIndex );
		}

		public void ParseByteStream( ref byte[] stream, ref int pos )
		{
			CONVERT_DATA.StreamToUShort( ref stream, ref pos, ref itemId );
			itemCount = CONVERT_DATA.StreamToUShort( ref stream, ref pos );
			CONVERT_DATA.StreamToSByte( ref stream, ref pos, ref inventoryIndex );
		}
	}

	//
	// CHANCEITEM
	//
	public class CHANCEITEM
	{
		/// <summary>
		/// Takes 38 bytes: a 4-byte itemId (wider than the UInt16 ids of the other item classes),
		/// type, itemRank, the 12-byte enchantInfo, itemCount, period and the 16-byte validDate.
		/// </summary>
		public Int32					itemId;
		public byte						type;
		public byte						itemRank;
		public ENCHANTINFO				enchantInfo;
		private EncryptionDataUShort	_itemCount	= new EncryptionDataUShort( 0 );
		public Int16					period;
		public DBTIMESTAMP				validDate;

		public CHANCEITEM()
		{
			// Both nested records are created here so that Make and Parse can delegate to them.
			this.enchantInfo	= new ENCHANTINFO();
			this.validDate		= new DBTIMESTAMP();
		}
		
		public UInt16 itemCount {
			get { return _itemCount.GetData();   }
			set { _itemCount.SetData( value );   }
		}

		public void MakeByteStream( ref byte[] stream, ref int pos )
		{
			CONVERT_DATA.IntToStream( ref stream, ref pos, itemId );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, type );
			CONVERT_DATA.ByteToStream( ref stream, ref pos, itemRank );
			enchantInfo.MakeByteStream( ref stream, ref pos );
			CONVERT_DATA.UShortToStream( ref stream, ref pos, itemCount );
			CONVERT_DATA.ShortToStream( ref stream, ref pos, period );
			validDate.MakeByteStream( ref stream, ref pos );
		}

		public void ParseByteStream( ref byte[] stream, ref int pos )
		{
			CONVERT_DATA.StreamToInt( ref stream, ref pos, ref itemId );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref type );
			CONVERT_DATA.StreamToByte( ref stream, ref pos, ref itemRank );
			enchantInfo.ParseByteStream( ref stream, ref pos );
			// Uses the returning reader because itemCount is a property backed by _itemCount.
			itemCount = CONVERT_DATA.StreamToUShort( ref stream, ref pos );
			CONVERT_DATA.StreamToShort( ref stream, ref pos, ref period );
			validDate.ParseByteStream( ref stream, ref pos );
		}
	}
}
