/*
 * Decodes the server's reply to a fee query: an acknowledgement and error value, then for three
 * tiers a previous fee, a current fee, a previous rate, a current rate and a fee type.
 * ParseByteStream reads every field in sequence with one cursor, and no item follows.
 */
using System;

using Interface;

namespace NetMessage
{
    public class sGAME_ANS_FEE_ENCHANT_RANK: AsyncSocketClass
    {
        public Byte ack;
        public UInt16 err;
        /// <summary>
        /// The six fees are read as 4-byte-typed integers in the order pre-general, pre-advanced,
        /// pre-luxury, general, advanced, luxury.
        /// </summary>
        public Int32 preGeneralFee;
        public Int32 preAdvancedFee;
        public Int32 preLuxuryFee;
        public Int32 generalFee;
        public Int32 advancedFee;
        public Int32 luxuryFee;
        /// <summary>
        /// The rates are single bytes and follow the same tier order as the fees.
        /// </summary>
        public Byte preGeneralRate;
        public Byte preAdvancedRate;
        public Byte preLuxuryRate;
        public Byte generalRate;
        public Byte advancedRate;
        public Byte luxuryRate;
        public Byte generalFeeType;
        public Byte advancedFeeType;
        public Byte luxuryFeeType;

        public sGAME_ANS_FEE_ENCHANT_RANK(AsyncSocketErrorEventHandler handler)
        {
            this.OnError += handler;
        }

        public void ParseByteStream(ref Byte[] stream)
        {
            // Each reader moves this cursor forward by ref, so field order equals wire order.
            Int32 p = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref p, ref this.err);
                // If integers take 4 bytes, the fees occupy offsets 3 to 26, the rates 27 to 32
                // and the fee types 33 to 35, for 36 bytes in total.
                CONVERT_DATA.StreamToInt(ref stream, ref p, ref this.preGeneralFee);
                CONVERT_DATA.StreamToInt(ref stream, ref p, ref this.preAdvancedFee);
                CONVERT_DATA.StreamToInt(ref stream, ref p, ref this.preLuxuryFee);
                CONVERT_DATA.StreamToInt(ref stream, ref p, ref this.generalFee);
                CONVERT_DATA.StreamToInt(ref stream, ref p, ref this.advancedFee);
                CONVERT_DATA.StreamToInt(ref stream, ref p, ref this.luxuryFee);
                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.preGeneralRate);
                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.preAdvancedRate);
                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.preLuxuryRate);
                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.generalRate);
                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.advancedRate);
                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.luxuryRate);
                // The fee types are the last bytes read, so bytes past offset 36 are never
                // examined.
                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.generalFeeType);
                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.advancedFeeType);
                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.luxuryFeeType);
            }
            catch (Exception e)
            {
                // A failed read, such as one on a stream under 36 bytes if the widths hold, is
                // reported here, and the fields after it keep their old values.
                AsyncSocketErrorEventArgs ex = new AsyncSocketErrorEventArgs(22193, e.ToString(), e);
                this.ErrorOccured(ex);
            }
       }
    }
}
