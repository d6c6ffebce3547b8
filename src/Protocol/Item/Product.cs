/*
 * Parses shop product rows in two layouts: one for in-app products and one for time-limited
 * offers. Both only read, taking fields strictly in declaration order from the caller's position.
 * LIMITEDITEMDBINFO hands that position to two DBTIMESTAMP members for its start and end before it
 * reads the rest of its fields.
 */
namespace NetMessage
{
    //INAPP 상품 데이터
    public class INAPPDBINFO
    {
        public int shopId; // 상점Id
        public int itemId; // 품목Id
        public byte buyMethod;
        public short buyValue;
        public byte moneyType;
        public float price;
        public float salePrice;
        public byte newItem;
        public byte saleItem;
        public byte saleRatio;
        public byte premiumSale;
        public byte buyCategory;
        public byte buyCategoryActive;
        public byte hotCategory;

        /// <summary>
        /// inappType is followed by three type and value pairs. Each pair is read as a byte and
        /// then an int, in the order 1, 2, 3.
        /// </summary>
        public byte inappType;
        public byte plus1Type;
        public int plus1Value;
        public byte plus2Type;
        public int plus2Value;
        public byte plus3Type;
        public int plus3Value;
        public INAPPDBINFO()
        {
        }

        //Byte --> Data
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref shopId);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref itemId);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref buyMethod);
            CONVERT_DATA.StreamToShort(ref stream, ref pos, ref buyValue);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref moneyType);
            CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref price);
            CONVERT_DATA.StreamToFloat(ref stream, ref pos, ref salePrice);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref newItem);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref saleItem);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref saleRatio);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref premiumSale);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref buyCategory);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref buyCategoryActive);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref hotCategory);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref inappType);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref plus1Type);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref plus1Value);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref plus2Type);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref plus2Value);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref plus3Type);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref plus3Value);
        }
    }
    //한정판매 상품정보(기간한정 상품)
    public class LIMITEDITEMDBINFO
    {
        public int shopId; // 상점Id
        public int count;// 한정수량
        public int money;
        public DBTIMESTAMP startDate; 	// 판매 일시
        public DBTIMESTAMP endDate; 	// 종료 일시
        public byte moneyType;
        public byte hotCategory;
        /// <summary>
        /// Here buyCategory is an 8-byte array, while in INAPPDBINFO it is a single byte.
        /// </summary>
        public byte[] buyCategory;// [8]
        public byte productType;

        /// <summary>
        /// buyCategory is created with 8 elements because the parse passes a fixed count of 8 into
        /// this existing array.
        /// </summary>
        public LIMITEDITEMDBINFO()
        {
            startDate = new DBTIMESTAMP();
            endDate = new DBTIMESTAMP();
            buyCategory = new byte[8];
            System.Array.Clear(buyCategory, 0, 8);
        }

        //Byte --> Data
        public void ParseByteStream(ref byte[] stream, ref int pos)
        {
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref shopId);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref count);
            CONVERT_DATA.StreamToInt(ref stream, ref pos, ref money);
            startDate.ParseByteStream(ref stream, ref pos);
            endDate.ParseByteStream(ref stream, ref pos);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref moneyType);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref hotCategory);
            CONVERT_DATA.StreamToMultiByte(ref stream, ref pos, ref buyCategory, 8);
            CONVERT_DATA.StreamToByte(ref stream, ref pos, ref productType);
        }
    }
}
