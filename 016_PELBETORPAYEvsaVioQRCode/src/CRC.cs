/*
 * Computes CRC-16 with polynomial 0x1021, start value 0xFFFF, most significant bit first and no
 * final XOR, using a 256-entry table built per instance.
 */
using System;
namespace PELBETOR.PAY.EvsaVio.QRCode
{
    class CRC
    {
        const ushort polynomial = 0x1021;
        ushort[] table = new ushort[256];
        public CRC()
        {
            //// Generate the lookup table
            for(ushort i = 0; i < table.Length; ++i)
            {
                ushort value = 0;
                // Entry i is the CRC of the single byte i from a zero start, run through eight bit
                // steps.
                ushort temp = (ushort)(i << 8);
                for(byte j = 0; j < 8; ++j)
                {
                    if(((value ^ temp) & 0x8000) != 0)
                    {
                        value = (ushort)((value << 1) ^ polynomial);
                    }
                    else
                    {
                        value <<= 1;
                    }

                    temp <<= 1;
                }
                table[i] = value;
            }
        }

        public ushort ComputeChecksum(byte[] bytes)
        {
            ushort crc = 0xFFFF;
            for(int i = 0; i < bytes.Length; ++i)
            {
                // Each byte is combined with the high byte of the running value to pick a table
                // entry, then the value shifts left by eight.
                byte index = (byte)((crc >> 8) ^ bytes[i]);
                crc = (ushort)((crc << 8) ^ table[index]);
            }
            return crc;
        }

        /// <summary>
        /// Byte order follows BitConverter, so it is the machine's order, low byte first on
        /// little-endian systems.
        /// </summary>
        public byte[] ComputeChecksumBytes(byte[] bytes)
        {
            ushort crc = ComputeChecksum(bytes);
            return BitConverter.GetBytes(crc);
        }
    }
}
