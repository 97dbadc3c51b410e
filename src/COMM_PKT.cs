using System;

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
