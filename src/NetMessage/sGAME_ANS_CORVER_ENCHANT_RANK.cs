/*
 * Decodes the server's answer to an enchant request on a CORVERITEM from a received byte array.
 * The fields are read in a fixed order: money totals, two sets of three-tier fees and rates, three
 * inventory-index and count pairs, the result byte, the item, and finally three fee-type bytes.
 * One cursor runs through every reader and into corverItem.ParseByteStream, so reordering any call
 * shifts every field after it.
 */
using System;

using Interface;

namespace NetMessage
{
    public class sGAME_ANS_CORVER_ENCHANT_RANK: AsyncSocketClass
    {
        public Byte ack;
        public UInt16 err;

        public Int32 gpMoney;
        public Int32 spMoney;

        public Int32 preNextGeneralFee;
        public Int32 preNextAdvancedFee;
        public Int32 preNextLuxuryFee;

        public Int32 nextGeneralFee;
        public Int32 nextAdvancedFee;
        public Int32 nextLuxuryFee;

        public Byte preNextGeneralRate;
        public Byte preNextAdvancedRate;
        public Byte preNextLuxuryRate;

        public Byte nextGeneralRate;
        public Byte nextAdvancedRate;
        public Byte nextLuxuryRate;

        /// <summary>
        /// Each signed index is followed on the wire by its UInt16 count, and the pairs are read in
        /// this order.
        /// </summary>
        public SByte recipeItemInvenIndex;
        public UInt16 recipeRestCount;
        public SByte saleItemInvenIndex;
        public UInt16 saleRestCount;
        public SByte successUpItemInvenIndex;
        public UInt16 successUpRestCount;

        public Byte enchantResult;
        public CORVERITEM corverItem;

        /// <summary>
        /// These bytes follow corverItem on the wire, so they depend on the item parsing exactly
        /// its own length.
        /// </summary>
        public Byte nextGeneralFeeType;
        public Byte nextAdvancedFeeType;
        public Byte nextLuxuryFeeType;

        public sGAME_ANS_CORVER_ENCHANT_RANK(AsyncSocketErrorEventHandler handler)
        {
            // The item is created here because parsing fills it in place rather than replacing it.
            this.corverItem = new CORVERITEM();

            this.OnError += handler;
        }

        public void ParseByteStream(ref Byte[] stream)
        {
            // Every reader advances this cursor by ref, which is what chains the fields together.
            Int32 p = 0;

            try
            {
                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.ack);
                CONVERT_DATA.StreamToUShort(ref stream, ref p, ref this.err);

                // If the readers consume 1, 2 and 4 bytes per type, gpMoney starts at offset 3.
                CONVERT_DATA.StreamToInt(ref stream, ref p, ref this.gpMoney);
                CONVERT_DATA.StreamToInt(ref stream, ref p, ref this.spMoney);

                CONVERT_DATA.StreamToInt(ref stream, ref p, ref this.preNextGeneralFee);
                CONVERT_DATA.StreamToInt(ref stream, ref p, ref this.preNextAdvancedFee);
                CONVERT_DATA.StreamToInt(ref stream, ref p, ref this.preNextLuxuryFee);

                CONVERT_DATA.StreamToInt(ref stream, ref p, ref this.nextGeneralFee);
                CONVERT_DATA.StreamToInt(ref stream, ref p, ref this.nextAdvancedFee);
                CONVERT_DATA.StreamToInt(ref stream, ref p, ref this.nextLuxuryFee);

                // With 4-byte values, the two money totals and six fees occupy offsets 3 through
                // 34, so the rates start at 35.
                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.preNextGeneralRate);
                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.preNextAdvancedRate);
                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.preNextLuxuryRate);

                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.nextGeneralRate);
                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.nextAdvancedRate);
                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.nextLuxuryRate);

                // The three index and count pairs are 3 bytes each, running from offset 41 to 50.
                CONVERT_DATA.StreamToSByte(ref stream, ref p, ref this.recipeItemInvenIndex);
                CONVERT_DATA.StreamToUShort(ref stream, ref p, ref this.recipeRestCount);
                CONVERT_DATA.StreamToSByte(ref stream, ref p, ref this.saleItemInvenIndex);
                CONVERT_DATA.StreamToUShort(ref stream, ref p, ref this.saleRestCount);
                CONVERT_DATA.StreamToSByte(ref stream, ref p, ref this.successUpItemInvenIndex);
                CONVERT_DATA.StreamToUShort(ref stream, ref p, ref this.successUpRestCount);

                // Under the same widths, enchantResult is at offset 50 and corverItem starts at
                // 51.
                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.enchantResult);

                // The item shares the cursor, so the length it consumes determines where the last
                // three bytes are read from.
                this.corverItem.ParseByteStream(ref stream, ref p);

                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.nextGeneralFeeType);
                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.nextAdvancedFeeType);
                CONVERT_DATA.StreamToByte(ref stream, ref p, ref this.nextLuxuryFeeType);
            }
            catch (Exception e)
            {
                // An exception from any read is reported here with this class's number, and the
                // fields after the failing read are not updated.
                AsyncSocketErrorEventArgs ex = new AsyncSocketErrorEventArgs(22383, e.ToString(), e);
                this.ErrorOccured(ex);
            }
        }
    }
}
