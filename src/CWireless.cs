/*
 * Builds station settings requests for a wireless device and turns the station block of a larger
 * reply into text, using fixed byte images whose raw buffer overlays packed fields. The setters
 * write into _REQ_SET_STA_PKT through pinned pointers, and COMM_PKT encodes the addresses.
 * ReqSetClear zeroes that image, so earlier values do not linger into the next request.
 * GetStaEntry is static and reads a reply passed by reference, so the 301 bytes are not copied.
 * Here _WAP_HAND, a SimpleWifi handle, is used only by Disconnect.
 */
using System;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using SimpleWifi;

namespace NetConfig
{
	public class CWireless
	{
		public Wifi _WAP_HAND;
		public CWireless._REQ_SET_STA_PKT_T _REQ_SET_STA_PKT;
		public CWireless._RSP_SET_STA_PKT_T _RSP_SET_STA_PKT;
		public CWireless._RSP_SET_WIS_PKT_T _RSP_SET_WIS_PKT;
		public CWireless._STA_ENTRY_T _SEL_STA_ENTRY;

		public void Disconnect()
		{
			// A null handle makes this a no-op, and any exception from the SimpleWifi call is
			// swallowed, so the caller gets no sign of failure.
			try
			{
				if (this._WAP_HAND != null)
				{
					this._WAP_HAND.Disconnect();
				}
			}
			catch
			{

			}
		}

		public unsafe void SetSsid(string sSsid)
		{
			// Encoding.ASCII turns each non-ASCII character into '?', and a null sSsid throws
			// here. At most 32 bytes are copied and the rest of the field is left as it was, so a
			// shorter SSID written after a longer one keeps the old tail unless ReqSetClear ran
			// first. A 32-byte SSID fills the field with no zero terminator.
			byte[] bytes = Encoding.ASCII.GetBytes(sSsid);
			fixed (byte* ptr = this._REQ_SET_STA_PKT._T._DATA._T._SSID)
				Marshal.Copy(bytes, 0, (IntPtr)ptr, Math.Min(bytes.Length, 32));
		}

		public unsafe void SetPass(string sPass)
		{
			// The same rules as SetSsid apply with a 64-byte field: a 70-character password is cut
			// to its first 64 bytes.
			byte[] bytes = Encoding.ASCII.GetBytes(sPass);
			fixed (byte* ptr = this._REQ_SET_STA_PKT._T._DATA._T._PASS)
				Marshal.Copy(bytes, 0, (IntPtr)ptr, Math.Min(bytes.Length, 64));
		}

		public void SetStatic(bool bStatic)
		{
			if (bStatic)
			{
				this._REQ_SET_STA_PKT._T._DATA._T._STATIC = 1;
			}
			else
			{
				this._REQ_SET_STA_PKT._T._DATA._T._STATIC = 0;
			}
		}

		public unsafe void SetIp(string sIp)
		{
			fixed (byte* ptr = this._REQ_SET_STA_PKT._T._DATA._T._IP)
				COMM_PKT.EncodeIp(sIp, ptr);
		}

		public unsafe void SetGw(string sIp)
		{
			fixed (byte* ptr = this._REQ_SET_STA_PKT._T._DATA._T._GW)
				COMM_PKT.EncodeIp(sIp, ptr);
		}

		public unsafe void SetNm(string sIp)
		{
			fixed (byte* ptr = this._REQ_SET_STA_PKT._T._DATA._T._NM)
				COMM_PKT.EncodeIp(sIp, ptr);
		}

		public unsafe void SetDnsA(string sIp)
		{
			fixed (byte* ptr = this._REQ_SET_STA_PKT._T._DATA._T._DNS_A)
				COMM_PKT.EncodeIp(sIp, ptr);
		}

		public unsafe void SetDnsB(string sIp)
		{
			fixed (byte* ptr = this._REQ_SET_STA_PKT._T._DATA._T._DNS_B)
				COMM_PKT.EncodeIp(sIp, ptr);
		}

		public unsafe void SetMac(string sMac)
		{
			fixed (byte* ptr = this._REQ_SET_STA_PKT._T._DATA._T._MAC)
				COMM_PKT.EncodeMac(sMac, ptr);
		}

		/// <summary>
		/// The station settings in the _STA part of a 301-byte scan reply. The end point is left to
		/// the caller.
		/// </summary>
		public static unsafe CWireless._STA_ENTRY_T GetStaEntry(ref CWireless._RSP_SET_WIS_PKT_T pkt)
		{
			CWireless._STA_ENTRY_T entry = new CWireless._STA_ENTRY_T();
			fixed (byte* ptr = pkt._BUFFER)
			{
				// The cast reads the reply as _RSP_SET_WIS_T, so _STA starts 130 bytes in: 8 head
				// bytes, then 1 device byte, 4 general bytes and 117 access point bytes.
				CWireless._STA_STRUCT_T* sta = &((CWireless._RSP_SET_WIS_T*)ptr)->_DATA._T._STA;
				// A full field has no zero terminator, so each text is read to its field's end.
				entry._SSID = new string((sbyte*)sta->_SSID, 0, 32).Split('\0')[0];
				entry._PASS = new string((sbyte*)sta->_PASS, 0, 64).Split('\0')[0];
				entry._STATIC = sta->_STATIC != 0;
				entry._IP = COMM_PKT.DecodeIp(sta->_IP);
				entry._GW = COMM_PKT.DecodeIp(sta->_GW);
				entry._NM = COMM_PKT.DecodeIp(sta->_NM);
				entry._DNS_A = COMM_PKT.DecodeIp(sta->_DNS_A);
				entry._DNS_B = COMM_PKT.DecodeIp(sta->_DNS_B);
				entry._MAC = COMM_PKT.DecodeMac(sta->_MAC);
				// The one-byte channel widens to ushort, so its value stays between 0 and 255.
				entry._CHANNEL = sta->_CHANNEL;
			}
			return entry;
		}

		public unsafe void ReqSetClear()
		{
			fixed (byte* ptr = this._REQ_SET_STA_PKT._BUFFER)
				for (int i = 0; i < COMM_PKT._PKT_LENGTH._REQ_STA_SIZE; i++)
				{
					ptr[i] = 0;
				}
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public unsafe struct _AP_STRUCT_T
		{
			public fixed byte _SSID[32];
			public fixed byte _PASS[64];
			public byte _STATIC;
			public fixed byte _IP[4];
			public fixed byte _GW[4];
			public fixed byte _NM[4];
			public fixed byte _MAC[6];
			public byte _AUTH;
			public byte _CHANNEL;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public unsafe struct _BT_STRUCT_T
		{
			public fixed byte _NAME[32];
			public fixed byte _CODE[4];
			public fixed byte _MAC[6];
			public byte _AUTH;
			public byte _TX_PWR_HND_LEVEL;
			public byte _TX_PWR_ADV_LEVEL;
			public byte _TX_PWR_SCN_LEVEL;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct _GEN_STRUCT_T
		{
			public byte _MODE;
			public byte _PRIMARY_CH;
			public byte _SECOND_CH;
			public byte _TX_POWER;
		}

		/// <summary>
		/// _BUFFER and _T share offset 0, so the same 132 bytes can be sent raw or filled field by
		/// field: 7 head bytes, 124 station bytes and 1 CRC byte.
		/// </summary>
		[StructLayout(LayoutKind.Explicit)]
		public unsafe struct _REQ_SET_STA_PKT_T
		{
			[FieldOffset(0)]
			public fixed byte _BUFFER[132];
			[FieldOffset(0)]
			public CWireless._REQ_SET_STA_T _T;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public unsafe struct _REQ_SET_STA_T
		{
			public HEAD_PKT._REQ_HEAD_T _HEAD;
			public CWireless._STA_T _DATA;
			public byte _CRC;
		}

		/// <summary>
		/// At 133 bytes this is one longer than the request, because the reply head is 8 bytes.
		/// </summary>
		[StructLayout(LayoutKind.Explicit)]
		public unsafe struct _RSP_SET_STA_PKT_T
		{
			[FieldOffset(0)]
			public fixed byte _BUFFER[133];
			[FieldOffset(0)]
			public CWireless._RSP_SET_STA_T _T;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public unsafe struct _RSP_SET_STA_T
		{
			public HEAD_PKT._RSP_HEAD_T _HEAD;
			public CWireless._STA_T _DATA;
			public byte _CRC;
		}

		[StructLayout(LayoutKind.Explicit)]
		public unsafe struct _RSP_SET_WIS_PKT_T
		{
			[FieldOffset(0)]
			public fixed byte _BUFFER[301];
			[FieldOffset(0)]
			public CWireless._RSP_SET_WIS_T _T;
		}

		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public unsafe struct _RSP_SET_WIS_T
		{
			public HEAD_PKT._RSP_HEAD_T _HEAD;
			public CWireless._WIS_T _DATA;
			public byte _CRC;
		}

		/// <summary>
		/// Holds decoded strings and values, not wire bytes, so it can be shown and edited before
		/// being encoded back through the setters.
		/// </summary>
		public struct _STA_ENTRY_T
		{
			public IPEndPoint _END_POINT;
			public string _SSID;
			public string _PASS;
			public bool _STATIC;
			public string _IP;
			public string _GW;
			public string _NM;
			public string _DNS_A;
			public string _DNS_B;
			public string _MAC;
			public ushort _CHANNEL;
		}

		/// <summary>
		/// 124 bytes with no padding: SSID 0 to 31, PASS 32 to 95, STATIC 96, IP 97, GW 101, NM
		/// 105, DNS_A 109, DNS_B 113, MAC 117 to 122 and CHANNEL 123.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public unsafe struct _STA_STRUCT_T
		{
			public fixed byte _SSID[32];
			public fixed byte _PASS[64];
			public byte _STATIC;
			public fixed byte _IP[4];
			public fixed byte _GW[4];
			public fixed byte _NM[4];
			public fixed byte _DNS_A[4];
			public fixed byte _DNS_B[4];
			public fixed byte _MAC[6];
			public byte _CHANNEL;
		}

		[StructLayout(LayoutKind.Explicit)]
		public unsafe struct _STA_T
		{
			[FieldOffset(0)]
			public fixed byte _BUFFER[124];
			[FieldOffset(0)]
			public CWireless._STA_STRUCT_T _T;
		}

		/// <summary>
		/// 1 + 4 + 117 + 124 + 46 = 292 bytes, the size of _WIS_T's buffer. The station block has
		/// the same layout as the one sent in a set request.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct _WIS_STRUCT_T
		{
			public byte _DEVICE;
			public CWireless._GEN_STRUCT_T _GEN;
			public CWireless._AP_STRUCT_T _AP;
			public CWireless._STA_STRUCT_T _STA;
			public CWireless._BT_STRUCT_T _BT;
		}

		[StructLayout(LayoutKind.Explicit)]
		public unsafe struct _WIS_T
		{
			[FieldOffset(0)]
			public fixed byte _BUFFER[292];
			[FieldOffset(0)]
			public CWireless._WIS_STRUCT_T _T;
		}
	}
}
