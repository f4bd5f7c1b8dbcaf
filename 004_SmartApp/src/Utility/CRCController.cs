/*
 * Computes a 16-bit CRC over a byte array and can append it to the data. AddCRC16 calls GetCRC16,
 * which calls getCRC16, which runs CalcBufferCrc16 with the register starting at 0xFFFF,
 * polynomial 0x1021 and final XOR 0. CalcBufferCrc16 feeds each byte through CalcByteCrc16, most
 * significant bit first, and these settings match the common CRC-16/CCITT-FALSE parameters.
 */
using System;

namespace SmartApp.Utility
{
    public static class CRCController
    {
        private static ushort CRC_INIT = 0xFFFF;
        private static ushort CRC_CCITT_1 = 0x1021;
        private static ushort FINAL_XOR = 0x0000;
        private static ushort CRC16_POLY = CRC_CCITT_1;

        public static Byte[] AddCRC16(byte[] bytes)
        {
            return Concatenate(new Byte[][] { bytes, GetCRC16(bytes) });
        }

        public static Byte[] GetCRC16(byte[] bytes)
        {
            Byte[] crc = BitConverter.GetBytes(getCRC16(bytes));
            // BitConverter gives host byte order, so reversing on little-endian hosts puts the
            // high byte first: a CRC of 0x1234 becomes {0x12, 0x34}.
            if (BitConverter.IsLittleEndian) Array.Reverse(crc);
            return crc;
        }

        public static UInt16 getCRC16(Byte[] bytes)
        {
            return CalcBufferCrc16(bytes, CRC_INIT, CRC16_POLY, FINAL_XOR);
        }

        private static UInt16 CalcBufferCrc16(byte[] buffer, UInt16 crcInit, UInt16 crcPoly, UInt16 crcFinalXor)
        {
            UInt16 crc = crcInit;
            foreach (byte data in buffer)
            {
                crc = CalcByteCrc16(data, crc, crcPoly);
            }
            // An empty buffer returns the initial 0xFFFF, and the XOR with 0 leaves the register
            // unchanged.
            return (UInt16)(crc ^ crcFinalXor);
        }

        private static UInt16 CalcByteCrc16(byte crcData, UInt16 crcReg, UInt16 crcPoly)
        {
            for (int i = 0; i < 8; i++)
            {
                // Shifting register bit 15 right by 8 lines it up with data bit 7, and the
                // polynomial is applied only when these two top bits differ.
                if ((((crcReg & 0x8000) >> 8) ^ (crcData & 0x80)) != 0)
                {
                    crcReg = (UInt16)((crcReg << 1) ^ crcPoly);
                }
                else
                {
                    crcReg = (UInt16)(crcReg << 1);
                }
                crcData <<= 1;
            }
            return crcReg;
        }

        public static Byte[] Concatenate(Byte[][] src_arrays)
        {
            int length = 0;
            foreach (Byte[] src_array in src_arrays)
            {
                length += src_array.Length;
            }

            Byte[] result = new Byte[length];
            int pos = 0;
            foreach (Byte[] src_array in src_arrays)
            {
                Array.Copy(src_array, 0, result, pos, src_array.Length);
                pos += src_array.Length;
            }

            return result;
        }
    }
}
