/*
 * Runs the UDP exchange with network devices: scan requests, requests that change a device's
 * interface or its station or Ethernet settings, and an asynchronous receive loop that sorts the
 * replies. Init must run first; it creates the device lists and starts BeginReceive on port 32321,
 * and ReceiveCallback re-arms itself after each datagram. Replies are matched by header bytes,
 * length and a trailing checksum, then recorded in static lists and completion flags. Each send
 * method clears its flag and sends, then polls that flag with fixed delays, either directly or
 * through its Get method, so callers block for several seconds.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using NetFwTypeLib;
using NetConfig.Properties;

namespace NetConfig
{
    public partial class SckUDP
    {
        /// <summary>
        /// Shared receive state. A boxed copy travels as the BeginReceive state object; because the
        /// lists are reference types, both the copy and _OBJECT add to the same lists.
        /// </summary>
        private struct _COMM
        {
            // For Receive Client and Event Handler          
            public UdpClient _RECV_CLIENT;
            public IPEndPoint _RECV_END_POINT;

            // For Broadcast Response
            public IPEndPoint _SEND_END_POINT;
            /// <summary>
            /// Every send through SendTo goes here: the limited broadcast address on port 32320.
            /// </summary>
            public IPEndPoint _BROD_END_POINT;

            // For Wireless Station Device
            public List<CWireless._STA_ENTRY_T> _STA_LIST;

            // For Ethernet Device
            public List<CEthernet._ETH_ENTRY_T> _ETH_LIST;           
        };

        private struct _PORT
        {
            /// <summary>
            /// Requests go out to port 32320 and replies arrive on 32321. SendBroadcast also binds
            /// 32321 as the source port of its sending socket.
            /// </summary>
            public const UInt16 _BROD_PORT = 32320;
            public const UInt16 _SEND_PORT = 32320;
            public const UInt16 _RECV_PORT = 32321;
        };

        /// <summary>
        /// Incoming replies are copied into these buffers before being parsed or compared. Init
        /// takes them from the shared wireless and Ethernet objects.
        /// </summary>
        private CWireless._RSP_SET_WIS_PKT_T _RSP_SET_WIS_PKT;
        private CWireless._RSP_SET_STA_PKT_T _RSP_SET_STA_PKT;
        private CEthernet._RSP_SET_ETH_PKT_T _RSP_SET_ETH_PKT;

        /// <summary>
        /// Chooses which local IPv4 address SendBroadcast binds. When true it uses an address on
        /// the access point's subnet; otherwise it uses the host's last IPv4 address.
        /// </summary>
        private static bool _WAP_MODE = false;
        // The printer's address on its own access point; the setting NETCFG_WAP_IP points it elsewhere.
        private static string _WAP_IP = Environment.GetEnvironmentVariable("NETCFG_WAP_IP") ?? "192.168.192.1";
        private static _COMM _OBJECT = new _COMM();
        /// <summary>
        /// The device code that the next change reply must echo in byte 8. ReqChgSend overwrites it
        /// with the requested device.
        /// </summary>
        private static UInt16 _REQ_CHG_TYPE = 5;
        /// <summary>
        /// Each received datagram overwrites this flag with its handler's result. The scan handlers
        /// always return false and so never raise it.
        /// </summary>
        private static Boolean _RECV_PACKET = false;
        /// <summary>
        /// Raised whenever a scan reply adds a new device; the scan senders poll it.
        /// </summary>
        private static Boolean _RSP_SCN_COMPLETE = false;
        /// <summary>
        /// Raised only when a change reply echoes the requested device code and MAC.
        /// </summary>
        private static Boolean _RSP_CHG_COMPLETE = false;

        private static Boolean _RSP_STA_SET_COMPLETE = false;
        private static Boolean _RSP_ETH_SET_COMPLETE = false;

        public void SetWapMode(bool bAp)
        {
            _WAP_MODE = bAp;
        }

        /// <summary>
        /// Returns the last IPv4 address the host name resolves to, or a message text when there is
        /// none. That text fails IPAddress.Parse in SendBroadcast, which then returns false.
        /// </summary>
        static string GetLocalIp()
        {
            string result = "Not available, please check your network seetings!";
            IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork)
                {
                    result = ip.ToString();
                }
            }
            return result;
        }

        static string GetWapIp()
        {
            string result = "Not available, please check your network seetings!";
            IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
            foreach (IPAddress ip in host.AddressList)
            {
                if (ip.AddressFamily == AddressFamily.InterNetwork )            
                {
                    if(ip.ToString().StartsWith(_WAP_IP.Substring(0, _WAP_IP.LastIndexOf('.') + 1)))
                    {
                        result = ip.ToString();
                    }                    
                }
            }
            return result;
         }

        /// <summary>
        /// Sends one datagram from a fresh socket with broadcast enabled. The socket is bound to
        /// the chosen local address, with the receive port as its source port. Any exception,
        /// including an address that cannot be parsed, gives false.
        /// </summary>
        static Boolean SendBroadcast(ref byte[] bData, ref IPEndPoint ipEp)
        {
            string strIpAddr;

            try
            {
                using (Socket newsock = new Socket(AddressFamily.InterNetwork,
                                    SocketType.Dgram, ProtocolType.Udp))
                {
                    if (_WAP_MODE)
                    {
                        strIpAddr = GetWapIp();
                    }
                    else
                    {
                        strIpAddr = GetLocalIp();
                    }

                    try
                    {
                        IPEndPoint iep1 = new IPEndPoint(IPAddress.Parse(strIpAddr), _PORT._RECV_PORT);
                        newsock.Bind(iep1);
                        newsock.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.Broadcast, 1);
                        newsock.SendTo(bData, ipEp);
                        newsock.Close();
                    }
                    catch (System.FormatException)
                    {
                        return false;
                    }
                }
            }
            catch (System.Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the null-terminated ANSI string found at iPtr.
        /// </summary>
        public string DecodeAsciiZ(IntPtr iPtr)
        {
            return Marshal.PtrToStringAnsi(iPtr);
        }

        /// <summary>
        /// Copies a full wireless scan reply into _RSP_SET_WIS_PKT and lets CWireless.GetStaEntry
        /// parse it. It then stores the sender's endpoint in the entry before listing it.
        /// </summary>
        unsafe private void AddStaDevice(ref _COMM obj, ref IPEndPoint ipEp, ref byte[] bData)
        {
            fixed (byte* __RSP_SET_WIS_PKT = _RSP_SET_WIS_PKT._BUFFER)
            {
                Marshal.Copy(bData, 0, (IntPtr)__RSP_SET_WIS_PKT, COMM_PKT._PKT_LENGTH._RSP_SCN_WIS_SIZE);
            }
            CWireless._STA_ENTRY_T sta_entry = CWireless.GetStaEntry(ref _RSP_SET_WIS_PKT);
            sta_entry._END_POINT = ipEp;
            obj._STA_LIST.Add(sta_entry);
        }

        unsafe private void AddEthDevice(ref _COMM obj, ref IPEndPoint ipEp, ref byte[] bData)
        {
            CEthernet._ETH_ENTRY_T eth_entry = new CEthernet._ETH_ENTRY_T();
            fixed (byte* __RSP_SET_ETH_PKT = _RSP_SET_ETH_PKT._BUFFER)
            {
                Marshal.Copy(bData, 0, (IntPtr)__RSP_SET_ETH_PKT, COMM_PKT._PKT_LENGTH._RSP_SCN_ETH_SIZE);
                // Overlays the reply layout on the copied bytes to reach the Ethernet fields. The
                // multi-byte port and inactive values have their byte order reversed before
                // formatting, and any nonzero DHCP byte counts as enabled.
                CEthernet._ETH_STRUCT_T* eth = &((CEthernet._RSP_SET_ETH_T*)__RSP_SET_ETH_PKT)->_DATA._T;
                eth_entry._END_POINT = ipEp;
                eth_entry._DHCP = eth->_DHCP != 0;
                eth_entry._IP = COMM_PKT.DecodeIp(eth->_IP);
                eth_entry._GW = COMM_PKT.DecodeIp(eth->_GW);
                eth_entry._NM = COMM_PKT.DecodeIp(eth->_NM);
                eth_entry._PORT = COMM_PKT.ReverseBytes(eth->_PORT).ToString();
                eth_entry._IN_ACTIVE = COMM_PKT.ReverseBytes(eth->_INACTIVE).ToString();
                eth_entry._MAC = COMM_PKT.DecodeMac(eth->_MAC);
            }
            obj._ETH_LIST.Add(eth_entry);
        }

        /// <summary>
        /// Accepts a wireless scan reply when bytes 4 to 7 match the template and the checksum of
        /// all bytes before the last equals the last byte. A sender whose address is already listed
        /// is skipped, so repeated replies from one address add only one entry. Always returns
        /// false.
        /// </summary>
        private Boolean RspScnWisDevice(ref _COMM obj, ref IPEndPoint ipEp, ref byte[] bData)
        {
            if ((bData[4] == COMM_PKT._RSP_SCN_WIS_PKT[4]) && (bData[5] == COMM_PKT._RSP_SCN_WIS_PKT[5])
                && (bData[6] == COMM_PKT._RSP_SCN_WIS_PKT[6]) && (bData[7] == COMM_PKT._RSP_SCN_WIS_PKT[7])
                && GLOBAL._CHECKSUM._Proc(ref bData, (UInt32)bData.Length - 1) == bData[bData.Length - 1])
            {
                bool bExist = false;
                if (obj._STA_LIST.Count > 0)
                {
                    for (int i = 0; i < obj._STA_LIST.Count; i++)
                    {
                        if (0 == String.Compare(obj._STA_LIST[i]._END_POINT.Address.ToString(), ipEp.Address.ToString()))
                        {
                            bExist = true;
                        }
                    }
                }
                if (!bExist)
                {
                    AddStaDevice(ref obj, ref ipEp, ref bData);
                    _RSP_SCN_COMPLETE = true;
                }
            }
            return false;
        }

        /// <summary>
        /// Runs the same checks as the wireless handler, but against the Ethernet scan template and
        /// the Ethernet list.
        /// </summary>
        private Boolean RspScnEthDevice(ref _COMM obj, ref IPEndPoint ipEp, ref byte[] bData)
        {
            if ((bData[4] == COMM_PKT._RSP_SCN_ETH_PKT[4]) && (bData[5] == COMM_PKT._RSP_SCN_ETH_PKT[5])
                && (bData[6] == COMM_PKT._RSP_SCN_ETH_PKT[6]) && (bData[7] == COMM_PKT._RSP_SCN_ETH_PKT[7])
                && GLOBAL._CHECKSUM._Proc(ref bData, (UInt32)bData.Length - 1) == bData[bData.Length - 1])
            {
                bool bExist = false;
                if (obj._ETH_LIST.Count > 0)
                {
                    for (int i = 0; i < obj._ETH_LIST.Count; i++)
                    {
                        if (0 == String.Compare(obj._ETH_LIST[i]._END_POINT.Address.ToString(), ipEp.Address.ToString()))
                        {
                            bExist = true;
                        }
                    }
                }
                if (!bExist)
                {
                    AddEthDevice(ref obj, ref ipEp, ref bData);
                    _RSP_SCN_COMPLETE = true;
                }
            }
            return false;
        }


        /// <summary>
        /// A station set reply counts only if its header bytes 3 to 5 and its checksum match. Its
        /// first _STA_SIZE data bytes must also equal those of the request last sent, so the device
        /// has to echo back exactly the settings it was sent.
        /// </summary>
        unsafe private Boolean RspSetSta(ref _COMM obj, ref IPEndPoint ipEp,  ref byte[] bData)
        {
            if ((bData[3] == COMM_PKT._RSP_STA_PKT[3]) && (bData[4] == COMM_PKT._RSP_STA_PKT[4])
                    && (bData[5] == COMM_PKT._RSP_STA_PKT[5])
                    && GLOBAL._CHECKSUM._Proc(ref bData, (UInt32)bData.Length - 1) == bData[bData.Length - 1])
            {
                Boolean bMismatch = false;                
                byte[] _REQ = new byte[COMM_PKT._PKT_LENGTH._STA_SIZE];
                byte[] _RSP = new byte[COMM_PKT._PKT_LENGTH._STA_SIZE];
                fixed (byte* __RSP_SET_STA_PKT = _RSP_SET_STA_PKT._BUFFER)
                {
                    // Copies bData.Length bytes; ReceiveCallback routes only datagrams of
                    // _RSP_STA_SIZE here.
                    for ( int nCount = 0; nCount < bData.Length; nCount++)
                    {
                        __RSP_SET_STA_PKT[nCount] = bData[nCount];
                    }
                }
                fixed (byte* __REQ_SET_STA_PKT = GLOBAL._WIRELESS._REQ_SET_STA_PKT._T._DATA._BUFFER)
                {
                    for (int nCount = 0; nCount < COMM_PKT._PKT_LENGTH._STA_SIZE; nCount++)
                    {
                        _REQ[nCount] = __REQ_SET_STA_PKT[nCount];
                    }
                }

                fixed (byte* __RSP_SET_STA_PKT = _RSP_SET_STA_PKT._T._DATA._BUFFER)
                {
                    for (int nCount = 0; nCount < COMM_PKT._PKT_LENGTH._STA_SIZE; nCount++)
                    {
                        _RSP[nCount] = __RSP_SET_STA_PKT[nCount];
                    }
                }

                // Any differing byte leaves the completion flag unset, and the method returns
                // false.
                for (int nCount = 0; nCount < COMM_PKT._PKT_LENGTH._STA_SIZE; nCount++)
                {
                    if(_REQ[nCount] != _RSP[nCount])
                    {
                        bMismatch = true;
                    }
                }

                if (bMismatch != true)
                {
                    _RSP_STA_SET_COMPLETE = true;
                    return true;
                }

            }
            return false;

        }

        /// <summary>
        /// Runs the same echo check as RspSetSta, over _ETH_SIZE bytes of the Ethernet request and
        /// reply.
        /// </summary>
        unsafe private Boolean RspSetEth(ref _COMM obj, ref IPEndPoint ipEp, ref byte[] bData)
        {
            if ((bData[3] == COMM_PKT._RSP_ETH_PKT[3]) && (bData[4] == COMM_PKT._RSP_ETH_PKT[4])
                    && (bData[5] == COMM_PKT._RSP_ETH_PKT[5])
                    && GLOBAL._CHECKSUM._Proc(ref bData, (UInt32)bData.Length - 1) == bData[bData.Length - 1])
            {
                Boolean bMismatch = false;
                byte[] _REQ = new byte[COMM_PKT._PKT_LENGTH._ETH_SIZE];
                byte[] _RSP = new byte[COMM_PKT._PKT_LENGTH._ETH_SIZE];
                fixed (byte* __RSP_SET_ETH_PKT = _RSP_SET_ETH_PKT._BUFFER)
                {
                    for (int nCount = 0; nCount < bData.Length; nCount++)
                    {
                        __RSP_SET_ETH_PKT[nCount] = bData[nCount];
                    }
                }

                fixed (byte* __REQ_SET_ETH_PKT = GLOBAL._ETHERNET._REQ_SET_ETH_PKT._T._DATA._BUFFER)
                {
                    for (int nCount = 0; nCount < COMM_PKT._PKT_LENGTH._ETH_SIZE; nCount++)
                    {
                        _REQ[nCount] = __REQ_SET_ETH_PKT[nCount];
                    }
                }

                fixed (byte* __RSP_SET_ETH_PKT = _RSP_SET_ETH_PKT._T._DATA._BUFFER)
                {
                    for (int nCount = 0; nCount < COMM_PKT._PKT_LENGTH._ETH_SIZE; nCount++)
                    {
                        _RSP[nCount] = __RSP_SET_ETH_PKT[nCount];
                    }
                }

                for (int nCount = 0; nCount < COMM_PKT._PKT_LENGTH._ETH_SIZE; nCount++)
                {
                    if (_REQ[nCount] != _RSP[nCount])
                    {
                        bMismatch = true;
                    }
                }

                if (bMismatch != true)
                {
                    _RSP_ETH_SET_COMPLETE = true;
                    return true;
                }
            }
            return false;

        }

        /// <summary>
        /// A change reply must match header bytes 3 to 7 and the checksum, and carry the requested
        /// device code in byte 8. It must also repeat request bytes 8 to 13, the MAC, at bytes 9 to
        /// 14, one position later than in the request.
        /// </summary>
        private Boolean RspChgDevice(ref _COMM obj, ref IPEndPoint ipEp, ref byte[] bData)
        {
            if ((bData[3] == COMM_PKT._RSP_CHG_PKT[3]) && (bData[4] == COMM_PKT._RSP_CHG_PKT[4])
                && (bData[5] == COMM_PKT._RSP_CHG_PKT[5]) && (bData[6] == COMM_PKT._RSP_CHG_PKT[6])
                && (bData[7] == COMM_PKT._RSP_CHG_PKT[7])
                && GLOBAL._CHECKSUM._Proc(ref bData, (UInt32)bData.Length - 1) == bData[bData.Length - 1]
                && _REQ_CHG_TYPE == bData[8]
                && COMM_PKT._REQ_CHG_PKT[8] == bData[9] && COMM_PKT._REQ_CHG_PKT[9] == bData[10]
                && COMM_PKT._REQ_CHG_PKT[10] == bData[11] && COMM_PKT._REQ_CHG_PKT[11] == bData[12]
                && COMM_PKT._REQ_CHG_PKT[12] == bData[13] && COMM_PKT._REQ_CHG_PKT[13] == bData[14]
                )

            {
                _RSP_CHG_COMPLETE = true;                
                return true;

            }
            return false;
        }

        // Callback method
        void ReceiveCallback(IAsyncResult ar)
        {
            // obj is an unboxed copy of the state. ipEp starts as the receive endpoint, and
            // EndReceive replaces it with the sender's address.
            _COMM obj = (_COMM)ar.AsyncState;
            IPEndPoint ipEp = obj._RECV_END_POINT;
            UdpClient client = obj._RECV_CLIENT;        
            
            // A client with no socket ends the loop without re-arming it.
            if (client.Client == null)
            {
                return;
            }
            byte[] bData = null;
            try
            {
                bData = client.EndReceive(ar, ref ipEp);
            }
            catch (SocketException)
            {
                // The reply is lost; receiving goes on below.
            }
            catch (ObjectDisposedException)
            {
                // Raised once the client has been closed, as Deinit does; returning here stops the
                // receive loop.
                return;
            }

            // Bytes 0 to 2 must match the first three bytes of the wireless scan reply template.
            // Byte 3 then separates scan replies from set and change replies, and the length picks
            // the handler. For example, a datagram of _RSP_SCN_ETH_SIZE bytes whose byte 3 matches
            // the scan template goes to RspScnEthDevice.
            if ((bData != null) && (bData.Length > 3)
                && (bData[0] == COMM_PKT._RSP_SCN_WIS_PKT[0]) && (bData[1] == COMM_PKT._RSP_SCN_WIS_PKT[1])
                && (bData[2] == COMM_PKT._RSP_SCN_WIS_PKT[2]))
            {
                if (bData[3] == COMM_PKT._RSP_SCN_WIS_PKT[3])
                {
                    switch (bData.Length)
                    {
                        case COMM_PKT._PKT_LENGTH._RSP_SCN_WIS_SIZE:
                            _RECV_PACKET = RspScnWisDevice(ref obj, ref ipEp, ref bData);
                            break;
                        case COMM_PKT._PKT_LENGTH._RSP_SCN_ETH_SIZE:
                            _RECV_PACKET = RspScnEthDevice(ref obj, ref ipEp, ref bData);
                            break;
                        default:
                            _RECV_PACKET = false;
                            break;

                    }
                }
                else
                {
                    switch (bData.Length)
                    {
                        case COMM_PKT._PKT_LENGTH._RSP_STA_SIZE:
                            _RECV_PACKET = RspSetSta(ref obj, ref ipEp, ref bData);
                            break;
                        case COMM_PKT._PKT_LENGTH._RSP_ETH_SIZE:
                            _RECV_PACKET = RspSetEth(ref obj, ref ipEp, ref bData);
                            break;
                        case COMM_PKT._PKT_LENGTH._RSP_CHG_SIZE:
                            _RECV_PACKET = RspChgDevice(ref obj, ref ipEp, ref bData);
                            break;
                        default:
                            _RECV_PACKET = false;
                            break;
                    }
                }
            }

            // Restart receive callback               
            client.BeginReceive(new AsyncCallback(ReceiveCallback), _OBJECT);
        }
        
        /// <summary>
        /// Must run before any send or scan. It takes the reply buffers and creates both lists
        /// before BeginReceive, so the first callback can add to them. It binds the receive client
        /// to port 32321 on every local address. A failure, such as the port being taken, is shown
        /// in FRM_MSG_BOX_BTN, which must already exist.
        /// </summary>
        unsafe public void Init()
        {
            
            try
            {
                _RSP_SET_WIS_PKT = GLOBAL._WIRELESS._RSP_SET_WIS_PKT;
                _RSP_SET_STA_PKT = GLOBAL._WIRELESS._RSP_SET_STA_PKT;
                _RSP_SET_ETH_PKT = GLOBAL._ETHERNET._RSP_SET_ETH_PKT;
                        
                _OBJECT._STA_LIST = new List<CWireless._STA_ENTRY_T>();
                _OBJECT._ETH_LIST = new List<CEthernet._ETH_ENTRY_T>();
                            
                _OBJECT._BROD_END_POINT = new IPEndPoint(IPAddress.Broadcast, _PORT._BROD_PORT);
                _OBJECT._RECV_END_POINT = new IPEndPoint(IPAddress.Any, _PORT._RECV_PORT);
                    
                _OBJECT._RECV_CLIENT = new UdpClient(_OBJECT._RECV_END_POINT);
                    
                _OBJECT._RECV_CLIENT.BeginReceive(new AsyncCallback(ReceiveCallback), _OBJECT);
                
            }
            catch (Exception e)
            {
                GLOBAL_FORM.FRM_MSG_BOX_BTN.frmInit(e.Message, "");
                GLOBAL_FORM.FRM_MSG_BOX_BTN.ShowDialog();
            }
        }

        /// <summary>
        /// Clears the lists, drops the endpoints and closes the receive client, which ends the
        /// receive loop. Any exception is swallowed, for example when Init never ran.
        /// </summary>
        public void Deinit()
        {
            try
            {
                _OBJECT._STA_LIST.Clear();
                _OBJECT._ETH_LIST.Clear();
                            
                _OBJECT._BROD_END_POINT = null;
                _OBJECT._RECV_END_POINT = null;
                            
                _OBJECT._RECV_CLIENT.Close();

            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Polls _RECV_PACKET every 100 ms for up to 20 rounds, then always waits 2000 ms more, so
        /// a call lasts about 2 to 4 seconds. Returns the rounds left, which is 0 on timeout.
        /// </summary>
        private int WaitForRecv()
        {
            int nWaitCount = 20;
            for (; nWaitCount > 0; nWaitCount--)
            {
                if (_RECV_PACKET == true)
                {
                    break;
                }
                GLOBAL._DELAY._Run(100);
            }
            GLOBAL._DELAY._Run(2000);
            return nWaitCount;
        }


        /// <summary>
        /// Blocks through WaitForRecv, then reports whether a matching change reply arrived. A late
        /// reply still counts if it lands during the extra 2 seconds.
        /// </summary>
        public Boolean GetChgComplete()
        {
            WaitForRecv();
            return _RSP_CHG_COMPLETE;
        }

        /// <summary>
        /// Uses the same wait as GetChgComplete, for the station set reply.
        /// </summary>
        public Boolean GetStaSetComplete()
        {    
            WaitForRecv();
            return _RSP_STA_SET_COMPLETE;

        }

        public Boolean GetEthSetComplete()
        {
            WaitForRecv();
            return _RSP_ETH_SET_COMPLETE;

        }

        public int GetStaScanCount()
        {
            return _OBJECT._STA_LIST.Count;
        }

        /// <summary>
        /// Returns the live list itself; the receive callback adds to it during a scan, and the
        /// next scan clears it.
        /// </summary>
        public List<CWireless._STA_ENTRY_T> GetStaScanList()
        {
            return _OBJECT._STA_LIST;
        }
        
        public int GetEthScanCount()
        {
            return _OBJECT._ETH_LIST.Count;
        }

        public List<CEthernet._ETH_ENTRY_T> GetEthScanList()
        {
            return _OBJECT._ETH_LIST;
        }

        /// <summary>
        /// Stores the endpoint that ReqChgSend and the set requests pass to SendTo.
        /// </summary>
        public void SetSendClient(IPEndPoint ipEp)
        {
            _OBJECT._SEND_END_POINT = ipEp;
        }

        /// <summary>
        /// Resets the flags before sending so an earlier reply cannot count. sMac must have six hex
        /// fields separated by dashes, or Convert or the indexing throws. For 01-23-45-67-89-0A,
        /// bytes 8 to 13 become 0x01 through 0x0A. The request template is changed in place, and
        /// RspChgDevice compares replies against it.
        /// </summary>
        public void ReqChgSend(UInt16 iDevice, string sMac)
        {
            _RECV_PACKET = false;
            _RSP_CHG_COMPLETE = false;
            _REQ_CHG_TYPE = iDevice;

            //01- 23 - 45 - 67 - 89 - 0A

            string[] s = sMac.Split('-');
                     
            COMM_PKT._REQ_CHG_PKT[7] = Convert.ToByte(iDevice);
            COMM_PKT._REQ_CHG_PKT[8] = Convert.ToByte(s[0], 16);
            COMM_PKT._REQ_CHG_PKT[9] = Convert.ToByte(s[1], 16);
            COMM_PKT._REQ_CHG_PKT[10] = Convert.ToByte(s[2], 16);
            COMM_PKT._REQ_CHG_PKT[11] = Convert.ToByte(s[3], 16);
            COMM_PKT._REQ_CHG_PKT[12] = Convert.ToByte(s[4], 16);
            COMM_PKT._REQ_CHG_PKT[13] = Convert.ToByte(s[5], 16);

            // The checksum covers every byte but the last and is stored in the last byte; the
            // reply handlers check the same rule.
            Byte chkSum = GLOBAL._CHECKSUM._Proc(ref COMM_PKT._REQ_CHG_PKT, (uint)COMM_PKT._REQ_CHG_PKT.Length -  1);
            COMM_PKT._REQ_CHG_PKT[COMM_PKT._REQ_CHG_PKT.Length - 1] = chkSum;
            SendTo(ref COMM_PKT._REQ_CHG_PKT, ref _OBJECT._SEND_END_POINT);
        }

        /// <summary>
        /// Builds a set request with COMM_PKT.MakeSetRequest from the station template and the
        /// current station settings buffer, then sends it. The buffer stays pinned only while the
        /// request is being built.
        /// </summary>
        unsafe public void ReqStaSetSend()
        {
            byte[] bData;
            _RECV_PACKET = false;
            _RSP_STA_SET_COMPLETE = false;

            fixed (byte* __REQ_SET_STA_PKT = GLOBAL._WIRELESS._REQ_SET_STA_PKT._BUFFER)
            {
                bData = COMM_PKT.MakeSetRequest(COMM_PKT._REQ_STA_PKT, __REQ_SET_STA_PKT, COMM_PKT._PKT_LENGTH._STA_SIZE);
            }
            SendTo(ref bData, ref _OBJECT._SEND_END_POINT);
        }

        /// <summary>
        /// The Ethernet counterpart of ReqStaSetSend, using _ETH_SIZE data bytes.
        /// </summary>
        unsafe public void ReqEthSetSend()
        {
            byte[] bData;
            _RECV_PACKET = false;
            _RSP_ETH_SET_COMPLETE = false;

            fixed (byte* __REQ_SET_ETH_PKT = GLOBAL._ETHERNET._REQ_SET_ETH_PKT._BUFFER)
            {
                bData = COMM_PKT.MakeSetRequest(COMM_PKT._REQ_ETH_PKT, __REQ_SET_ETH_PKT, COMM_PKT._PKT_LENGTH._ETH_SIZE);
            }
            SendTo(ref bData, ref _OBJECT._SEND_END_POINT);
        }

        /// <summary>
        /// Passes aData to SendBroadcast with the broadcast endpoint set up in Init, and reports
        /// the result.
        /// </summary>
        public Boolean SendTo(ref byte[] aData, ref IPEndPoint ipEp)
        {
            
            try
            {
                if (!SendBroadcast(ref aData, ref _OBJECT._BROD_END_POINT))
                {
                    return false;
                }
            }
            catch (Exception)
            {                
                return false;
            }

            return true;
        }

        /// <summary>
        /// Clears both lists, then unicasts a scan request to the access point address on port
        /// 32320. The checksum of bytes 0 to 6 goes into byte 7. It waits up to 2 seconds for the
        /// first new device, then 2 seconds more for the rest. It returns true whenever the send
        /// worked, even if no device answers.
        /// </summary>
        public Boolean SendScanRequestAp()
        {
            IPEndPoint ipEp = new IPEndPoint(IPAddress.Parse(_WAP_IP), _PORT._SEND_PORT);

            _RSP_SCN_COMPLETE = false;
            _OBJECT._STA_LIST.Clear();
            _OBJECT._ETH_LIST.Clear();
            Byte chkSum = GLOBAL._CHECKSUM._Proc(ref COMM_PKT._REQ_SCN_PKT, 7);
            COMM_PKT._REQ_SCN_PKT[7] = chkSum;

            if (SendBroadcast(ref COMM_PKT._REQ_SCN_PKT, ref ipEp)) {
                
                for (int nWaitCount = 20; nWaitCount > 0; nWaitCount--)
                {
                    if (_RSP_SCN_COMPLETE == true)
                    {
                        break;
                    }
                    GLOBAL._DELAY._Run(100);
                }
                GLOBAL._DELAY._Run(2000);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Works like SendScanRequestAp, but broadcasts the request so any device on the local
        /// network can answer.
        /// </summary>
        public Boolean SendScanRequest()
        {
            _RSP_SCN_COMPLETE = false;
            _OBJECT._STA_LIST.Clear();
            _OBJECT._ETH_LIST.Clear();
            Byte chkSum = GLOBAL._CHECKSUM._Proc(ref COMM_PKT._REQ_SCN_PKT, 7);
            COMM_PKT._REQ_SCN_PKT[7] = chkSum;
            
            if (SendBroadcast(ref COMM_PKT._REQ_SCN_PKT, ref _OBJECT._BROD_END_POINT)) {
                
                for (int nWaitCount = 20; nWaitCount > 0; nWaitCount--)
                {
                    if (_RSP_SCN_COMPLETE == true)
                    {
                        break;
                    }
                    GLOBAL._DELAY._Run(100);
                }
                GLOBAL._DELAY._Run(2000);

                return true;
            }
            return false;
        }

        /// <summary>
        /// Refreshes the checksum and sends the scan request without clearing the lists or flags
        /// and without waiting. The receive loop still gathers any replies.
        /// </summary>
        public Boolean SendScanRequest(IPEndPoint ipEp)
        {

            Byte chkSum = GLOBAL._CHECKSUM._Proc(ref COMM_PKT._REQ_SCN_PKT, 7);
            COMM_PKT._REQ_SCN_PKT[7] = chkSum;

            if (SendTo(ref COMM_PKT._REQ_SCN_PKT, ref ipEp))
            {
                return true;
            }
            return false;
        }
        
    }
}
