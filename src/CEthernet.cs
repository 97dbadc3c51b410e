/*
 * Holds one Ethernet settings request and one reply as fixed-size byte images whose raw buffer
 * overlays packed fields. The setters write straight into _REQ_SET_ETH_PKT, and COMM_PKT converts
 * text addresses and numbers into bytes. ReqSetClear zeroes that image, so calling it before the
 * setters keeps an earlier request's bytes out. The head and CRC are not filled here.
 */
using System.Net;
using System.Runtime.InteropServices;

namespace NetConfig
{
	public class CEthernet
	{
		public CEthernet._REQ_SET_ETH_PKT_T _REQ_SET_ETH_PKT;
		public CEthernet._RSP_SET_ETH_PKT_T _RSP_SET_ETH_PKT;
		public CEthernet._ETH_ENTRY_T _SEL_ETH_ENTRY;

		public void SetDHCP(bool bDHCP)
		{
			if (bDHCP)
			{
				this._REQ_SET_ETH_PKT._T._DATA._T._DHCP = 1;
			}
			else
			{
				this._REQ_SET_ETH_PKT._T._DATA._T._DHCP = 0;
			}
		}

		public void Port(ushort iPort)
		{
			// The value passes through COMM_PKT.ReverseBytes before it is stored, so the field
			// holds the converted ushort, not iPort as given; InActive does the same.
			this._REQ_SET_ETH_PKT._T._DATA._T._PORT = COMM_PKT.ReverseBytes(iPort);
		}

		public void InActive(ushort iActive)
		{
			this._REQ_SET_ETH_PKT._T._DATA._T._INACTIVE = COMM_PKT.ReverseBytes(iActive);
		}

		public unsafe void SetIp(string sIp)
		{
			fixed (byte* ptr = this._REQ_SET_ETH_PKT._T._DATA._T._IP)
				COMM_PKT.EncodeIp(sIp, ptr);
		}

		public unsafe void SetGw(string sIp)
		{
			fixed (byte* ptr = this._REQ_SET_ETH_PKT._T._DATA._T._GW)
				COMM_PKT.EncodeIp(sIp, ptr);
		}

		public unsafe void SetNm(string sIp)
		{
			fixed (byte* ptr = this._REQ_SET_ETH_PKT._T._DATA._T._NM)
				COMM_PKT.EncodeIp(sIp, ptr);
		}

		public unsafe void SetMAC(string sMac)
		{
			fixed (byte* ptr = this._REQ_SET_ETH_PKT._T._DATA._T._MAC)
				COMM_PKT.EncodeMac(sMac, ptr);
		}

		public unsafe void ReqSetClear()
		{
			// The loop bound comes from COMM_PKT, not from _BUFFER, so it must not exceed the
			// buffer's 31 bytes.
			fixed (byte* ptr = this._REQ_SET_ETH_PKT._BUFFER)
				for (int i = 0; i < COMM_PKT._PKT_LENGTH._REQ_ETH_SIZE; i++)
				{
					ptr[i] = 0;
				}
		}

		public struct _ETH_ENTRY_T
		{
			public IPEndPoint _END_POINT;
			public bool _DHCP;
			public string _IP;
			public string _GW;
			public string _NM;
			public string _PORT;
			public string _IN_ACTIVE;
			public string _MAC;
		}

		/// <summary>
		/// Pack = 1 leaves no padding: DHCP at 0, IP 1 to 4, GW 5 to 8, NM 9 to 12, PORT 13 and 14,
		/// INACTIVE 15 and 16, MAC 17 to 22, 23 bytes in all.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public unsafe struct _ETH_STRUCT_T
		{
			public byte _DHCP;
			public fixed byte _IP[4];
			public fixed byte _GW[4];
			public fixed byte _NM[4];
			public ushort _PORT;
			public ushort _INACTIVE;
			public fixed byte _MAC[6];
		}

		[StructLayout(LayoutKind.Explicit)]
		public unsafe struct _ETH_T
		{
			[FieldOffset(0)]
			public fixed byte _BUFFER[23];
			[FieldOffset(0)]
			public CEthernet._ETH_STRUCT_T _T;
		}

		/// <summary>
		/// A 7-byte request head, 23 data bytes and 1 CRC byte make 31; the reply is 32 because its
		/// head is 8 bytes.
		/// </summary>
		[StructLayout(LayoutKind.Explicit)]
		public unsafe struct _REQ_SET_ETH_PKT_T
		{
			[FieldOffset(0)]
			public fixed byte _BUFFER[31];
			[FieldOffset(0)]
			public CEthernet._REQ_SET_ETH_T _T;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public unsafe struct _REQ_SET_ETH_T
		{
			public HEAD_PKT._REQ_HEAD_T _HEAD;
			public CEthernet._ETH_T _DATA;
			public byte _CRC;
		}

		[StructLayout(LayoutKind.Explicit)]
		public unsafe struct _RSP_SET_ETH_PKT_T
		{
			[FieldOffset(0)]
			public fixed byte _BUFFER[32];
			[FieldOffset(0)]
			public CEthernet._RSP_SET_ETH_T _T;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public unsafe struct _RSP_SET_ETH_T
		{
			public HEAD_PKT._RSP_HEAD_T _HEAD;
			public CEthernet._ETH_T _DATA;
			public byte _CRC;
		}
	}
}
