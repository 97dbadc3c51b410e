/*
 * Computes a one-byte checksum by adding bytes onto 0xFF and inverting the sum.
 */
namespace NetConfig
{
    class CCheckSum
    {
        public byte _Proc(ref byte[] aData, uint iSize)
        {
            byte sum = 0xFF;

            if (aData.Length < 1 || iSize < 1)
            {
                return 0xFF;
            }

            for (int i=0 ; i < iSize ; i++)
            {
                // Byte addition wraps: bytes 01 02 give 0x02, returned as 0xFD.
                sum += aData[i];
            }

            return (byte)(~sum);
        }
    }
}
