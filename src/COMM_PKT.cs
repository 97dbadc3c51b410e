using System;
using System.Net;
using System.Runtime.InteropServices;

namespace NetConfig
{
    static class COMM_PKT
    {
        ///////////////////// Scan Request /////////////////////
        public static byte[] _REQ_SCN_PKT = { 0x5f, 0xc1, 0x73, 0x00, 0x01, 0x00, 0x00, 0x00 };

        ///////////////////// Scan Response + Passive Wi-Fi /////////////////////
        public static byte[] _RSP_SCN_WIS_PKT = { 0x5f , 0xc2, 0x01, 0xF3, 0x00, 0x05, 0x01, 0x24 };
        /////////////////////    Scan Response + TCP/IP    /////////////////////
        public static byte[] _RSP_SCN_ETH_PKT = { 0x5f , 0xc2, 0x01, 0xF3, 0x00, 0x05, 0x00, 0x17 };

        ///////////////////// Network Status Request /////////////////////
        public static byte[] _REQ_STA_PKT = { 0x5f, 0xc1, 0x03, 0x0a, 0x01 };
        ///////////////////// Network Status Response /////////////////////
        public static byte[] _RSP_STA_PKT = { 0x5f, 0xc2,0x01, 0x83 , 0x8A, 0x05 };

        ///////////////////// Network Setting Request /////////////////////
        public static byte[] _REQ_ETH_PKT = { 0x5f, 0xc1, 0x05, 0x00, 0x01 };
        ///////////////////// Network Setting Response /////////////////////
        public static byte[] _RSP_ETH_PKT = { 0x5f, 0xc2, 0x01, 0x85, 0x00, 0x05 };

        ///////////////////// Password Change Request /////////////////////
        public static byte[] _REQ_CHG_PKT = { 0x5f, 0xc1, 0x72, 0x00, 0x01, 0x00, 0x07, 
                                                0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
        ///////////////////// Password Change Response /////////////////////
        public static byte[] _RSP_CHG_PKT = { 0x5f, 0xc2, 0x01, 0xf2, 0x00, 0x05, 0x00, 0x07, 
                                                0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

        /// <summary>
        /// Swaps the two bytes of a 16-bit value, e.g. 0x0105 becomes 0x0501, to convert between
        /// host order and the order used on the wire.
        /// </summary>
        public static ushort ReverseBytes(ushort iData)
        {
            byte[] ay = BitConverter.GetBytes(iData);
            Array.Reverse(ay);
            return BitConverter.ToUInt16(ay, 0);
        }
        /// <summary>
        /// Writes a dotted IPv4 address as its 4 bytes, "192.168.0.2" as C0 A8 00 02.
        /// </summary>
        public static unsafe void EncodeIp(string sIp, byte* pDst)
        {
            Marshal.Copy(IPAddress.Parse(sIp).GetAddressBytes(), 0, (IntPtr)pDst, 4);
        }

        public static unsafe string DecodeIp(byte* pSrc)
        {
            return String.Format("{0}.{1}.{2}.{3}", pSrc[0], pSrc[1], pSrc[2], pSrc[3]);
        }

        /// <summary>
        /// Writes a MAC address written as "01-23-45-67-89-0A" as its 6 bytes.
        /// </summary>
        public static unsafe void EncodeMac(string sMac, byte* pDst)
        {
            string[] s = sMac.Split('-');
            for (int i = 0; i < 6; i++)
            {
                pDst[i] = Convert.ToByte(s[i], 16);
            }
        }

        public static unsafe string DecodeMac(byte* pSrc)
        {
            return String.Format("{0:X2}-{1:X2}-{2:X2}-{3:X2}-{4:X2}-{5:X2}", pSrc[0], pSrc[1], pSrc[2], pSrc[3], pSrc[4], pSrc[5]);
        }

        /// <summary>
        /// Completes a setting request in place: the 5 header bytes of aHead, the data length
        /// big-endian in bytes 5 and 6, and the checksum of everything before it after the data.
        /// Returns the whole request for sending.
        /// </summary>
        public static unsafe byte[] MakeSetRequest(byte[] aHead, byte* pPkt, ushort iDataSize)
        {
            byte[] bData = new byte[7 + iDataSize + 1];
            Marshal.Copy(aHead, 0, (IntPtr)pPkt, 5);
            pPkt[5] = (byte)(iDataSize >> 8);
            pPkt[6] = (byte)iDataSize;
            Marshal.Copy((IntPtr)pPkt, bData, 0, 7 + iDataSize);
            pPkt[7 + iDataSize] = GLOBAL._CHECKSUM._Proc(ref bData, (uint)(7 + iDataSize));
            bData[7 + iDataSize] = pPkt[7 + iDataSize];
            return bData;
        }

        /// <summary>
        /// Fixed byte counts for each packet and its payload section; buffers are sized from these,
        /// so a change must match the device format.
        /// </summary>
        public struct _PKT_LENGTH
        {
            public const ushort _WIS_SIZE = 292;
            public const ushort _STA_SIZE = 124;
            public const ushort _ETH_SIZE = 23;

            //SCAN
            public const ushort _REQ_SCN_SIZE = 8;
            /// <summary>
            /// A scan reply is one of two sizes depending on whether the device reports Wi-Fi or
            /// TCP/IP data.
            /// </summary>
            public const ushort _RSP_SCN_WIS_SIZE = 301;
            public const ushort _RSP_SCN_ETH_SIZE = 32;

            //STATUS
            public const ushort _REQ_STA_SIZE = 132;
            /// <summary>
            /// Each response is one byte longer than its request.
            /// </summary>
            public const ushort _RSP_STA_SIZE = 133;

            //NETWORK
            public const ushort _REQ_ETH_SIZE = 31;
            /// <summary>
            /// The network reply is nine bytes longer than the setting block it carries, 32 against
            /// 23.
            /// </summary>
            public const ushort _RSP_ETH_SIZE = 32;

            //PASSWORD CHANGE
            public const ushort _REQ_CHG_SIZE = 15;
            public const ushort _RSP_CHG_SIZE = 16;
        }
    }
}
