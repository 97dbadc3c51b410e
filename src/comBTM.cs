/*
 * Connects to a device over Bluetooth and then exchanges fixed-format request and reply packets
 * with it through the Bluetooth COM port. Init discovers devices into _DEVICES, and GetName,
 * RunInitialize or RunConnect select one into _DEVICE, which GetBluetoothPort then matches against
 * WMI port entries to set _COM_PORT. SerialOpen opens that port, and one of ReqChgSend, ReqSetSend
 * or SendScanRequest clears the receive state, resets its completion flag and writes a request.
 * SerialPort_DataReceived assembles the reply in _RECV_DATA and hands it to the Rsp* checker
 * chosen by its length, which sets the flag. GetChgComplete, GetSetComplete or GetScanComplete
 * poll _RECV_PACKET through WaitForRecv and then return that flag, so each request must be
 * followed by its matching Get call.
 */
namespace NetConfig
{
    using System;
    using System.Linq;
    using System.Text;
    using System.Runtime.InteropServices;
    using System.IO;
    using System.IO.Ports;
    using InTheHand.Net;
    using InTheHand.Net.Sockets;
    using InTheHand.Net.Bluetooth;
    using System.Management;
    using Microsoft.Win32;
    using System.Windows.Forms;
    using System.Text.RegularExpressions;

    public partial class comBTM
    {
        /// <summary>
        /// True right after SerialPort_ClearBuffer; while it holds, a single read whose length
        /// equals one of the three reply sizes is stored as a whole packet, and any other read
        /// clears it and switches to appending.
        /// </summary>
        public bool _RECV_FIRST;
        /// <summary>
        /// Set by the receive handler whenever the buffer holds a full-size reply, whether or not
        /// it passed its checks; WaitForRecv polls it.
        /// </summary>
        public bool _RECV_PACKET;
        /// <summary>
        /// Completion flags for scan, change and station replies; each send method clears its own
        /// flag and the matching Rsp* method sets it only when the reply passes every check.
        /// </summary>
        public bool _RSP_SCN_COMPLETE;
        public bool _RSP_CHG_COMPLETE;
        public bool _RSP_STA_COMPLETE;
        /// <summary>
        /// Device type the change reply must carry in byte 8; ReqChgSend overwrites it with the
        /// requested type before writing.
        /// </summary>
        public uint _REQ_CHG_TYPE = 5;
        public bool _RSP_GET_NAME;
        /// <summary>
        /// Device value taken from the last accepted scan reply.
        /// </summary>
        public uint _RSP_CUR_DEVICE;
        public bool _COMPLETED;
        /// <summary>
        /// Set together by GetBluetoothPort; the parameterless SerialOpen returns false while
        /// _COM_PORT is null.
        /// </summary>
        public string _COM_PORT;
        public string _REMOTE_DEVICE_MAC;
        public string _REMOTE_DEVICE_NAME;
        /// <summary>
        /// Reply assembly buffer; _RECV_DATA_SIZE counts its valid bytes, and
        /// SerialPort_ClearBuffer empties both before each request.
        /// </summary>
        private byte[] _RECV_DATA = new byte[65535];
        private BluetoothClient _CLIENT;
        private BluetoothClient _REMOTE_DEVICE;
        private BluetoothDeviceInfo _DEVICE;
        public BluetoothDeviceInfo[] _DEVICES;
        private BluetoothListener _LISTENER;
        private BluetoothRadio _RADIO;
        private SerialPort _SERIAL_PORT;
        private int _RECV_DATA_SIZE;
        /// <summary>
        /// Taken from GLOBAL._WIRELESS in the parameterless SerialOpen; the Rsp* methods write
        /// received bytes into their buffers.
        /// </summary>
        private CWireless._RSP_SET_WIS_PKT_T _RSP_SET_WIS_PKT;
        private CWireless._RSP_SET_STA_PKT_T _RSP_SET_STA_PKT;

        public comBTM()
        {
            _COMPLETED = false;
            _CLIENT = null;
            _REMOTE_DEVICE = null;
            _DEVICE = null;
            _DEVICES = null;
            _LISTENER = null;
            _RADIO = null;
            _COM_PORT = null;
            _REMOTE_DEVICE_MAC = null;
            _REMOTE_DEVICE_NAME = null;
            _SERIAL_PORT = null;
            _RECV_DATA_SIZE = 0;
        }

        /// <summary>
        /// Callback for BeginConnect in RunConnect, which polls _COMPLETED together with
        /// _CLIENT.Connected.
        /// </summary>
        private void Completed(IAsyncResult result)
        {
            if (result.IsCompleted)
            {
                _COMPLETED = true;
            }
            else
            {
                _COMPLETED = false;
            }
        }

        public string DecodeAsciiZ(IntPtr iPtr)
        {
            return Marshal.PtrToStringAnsi(iPtr);
        }

        /// <summary>
        /// Keeps the scan reply and takes the chosen printer and its current device from it.
        /// </summary>
        unsafe private void AddStaDevice(ref byte[] bData)
        {
            // The buffer is pinned so Marshal.Copy can write the first _RSP_SCN_WIS_SIZE reply
            // bytes to its address, after which the struct's field views read the received values.
            fixed (byte* bBuf = _RSP_SET_WIS_PKT._BUFFER)
            {
                Marshal.Copy(bData, 0, (IntPtr)bBuf, COMM_PKT._PKT_LENGTH._RSP_SCN_WIS_SIZE);
            }
            _RSP_CUR_DEVICE = _RSP_SET_WIS_PKT._T._DATA._T._DEVICE;
            // The entry taken from the reply is published globally as the selected station entry.
            GLOBAL._WIRELESS._SEL_STA_ENTRY = CWireless.GetStaEntry(ref _RSP_SET_WIS_PKT);
        }

        private void RspScnDevice(ref byte[] bData)
        {
            // The first eight bytes must equal the scan reply template and byte 300 must equal
            // what _Proc returns for length 300; otherwise _RSP_SCN_COMPLETE stays false.
            if (bData[0] == COMM_PKT._RSP_SCN_WIS_PKT[0] &&
                bData[1] == COMM_PKT._RSP_SCN_WIS_PKT[1] &&
                bData[2] == COMM_PKT._RSP_SCN_WIS_PKT[2] &&
                bData[3] == COMM_PKT._RSP_SCN_WIS_PKT[3] &&
                bData[4] == COMM_PKT._RSP_SCN_WIS_PKT[4] &&
                bData[5] == COMM_PKT._RSP_SCN_WIS_PKT[5] &&
                bData[6] == COMM_PKT._RSP_SCN_WIS_PKT[6] &&
                bData[7] == COMM_PKT._RSP_SCN_WIS_PKT[7])
            {
                if (GLOBAL._CHECKSUM._Proc(ref bData, 300) == bData[300])
                {
                    AddStaDevice(ref bData);
                    _RSP_SCN_COMPLETE = true;
                }
            }
        }

        unsafe private void RspSetSta(ref byte[] bData)
        {
            // Station replies need a six-byte header match and a checksum in byte 132, and then
            // count as complete only if their data section equals, byte for byte, the data section
            // of the request staged in GLOBAL._WIRELESS.
            if (bData[0] == COMM_PKT._RSP_STA_PKT[0] &&
                    bData[1] == COMM_PKT._RSP_STA_PKT[1] &&
                    bData[2] == COMM_PKT._RSP_STA_PKT[2] &&
                    bData[3] == COMM_PKT._RSP_STA_PKT[3] &&
                    bData[4] == COMM_PKT._RSP_STA_PKT[4] &&
                    bData[5] == COMM_PKT._RSP_STA_PKT[5])
            {
                if (GLOBAL._CHECKSUM._Proc(ref bData, 132) == bData[132])
                {
                    bool bMismatch = false;
                    byte[] bSrcData = new byte[COMM_PKT._PKT_LENGTH._STA_SIZE];
                    byte[] bDstData = new byte[COMM_PKT._PKT_LENGTH._STA_SIZE];
                    fixed (byte* bBuf = _RSP_SET_STA_PKT._BUFFER)
                    {
                        // Stores the reply in _RSP_SET_STA_PKT so its data section can be read at
                        // the struct's layout.
                        for (int iIdx = 0; iIdx < COMM_PKT._PKT_LENGTH._RSP_STA_SIZE; iIdx++)
                        {
                            bBuf[iIdx] = bData[iIdx];
                        }
                    }
                    fixed (byte* bSrc = GLOBAL._WIRELESS._REQ_SET_STA_PKT._T._DATA._BUFFER)
                    {
                        for (int iIdx = 0; iIdx < COMM_PKT._PKT_LENGTH._STA_SIZE; iIdx++)
                        {
                            bSrcData[iIdx] = bSrc[iIdx];
                        }
                    }
                    fixed (byte* bDst = _RSP_SET_STA_PKT._T._DATA._BUFFER)
                    {
                        for (int iIdx = 0; iIdx < COMM_PKT._PKT_LENGTH._STA_SIZE; iIdx++)
                        {
                            bDstData[iIdx] = bDst[iIdx];
                        }
                    }
                    // All _STA_SIZE bytes are compared; a single differing byte leaves
                    // _RSP_STA_COMPLETE false.
                    for (int iIdx = 0; iIdx < COMM_PKT._PKT_LENGTH._STA_SIZE; iIdx++)
                    {
                        if (bSrcData[iIdx] != bDstData[iIdx])
                        {
                            bMismatch = true;
                        }
                    }
                    if (!bMismatch)
                    {
                        _RSP_STA_COMPLETE = true;
                    }
                }
            }
        }

        private void RspChgDevice(ref byte[] bData)
        {
            // Change replies need an eight-byte header match, a checksum in byte 15, the requested
            // type in byte 8, and bytes 9 to 14 equal to request bytes 8 to 13.
            if (bData[0] == COMM_PKT._RSP_CHG_PKT[0] &&
                bData[1] == COMM_PKT._RSP_CHG_PKT[1] &&
                bData[2] == COMM_PKT._RSP_CHG_PKT[2] &&
                bData[3] == COMM_PKT._RSP_CHG_PKT[3] &&
                bData[4] == COMM_PKT._RSP_CHG_PKT[4] &&
                bData[5] == COMM_PKT._RSP_CHG_PKT[5] &&
                bData[6] == COMM_PKT._RSP_CHG_PKT[6] &&
                bData[7] == COMM_PKT._RSP_CHG_PKT[7])
            {
                // Example: after ReqChgSend(5, "0A-1B-2C-3D-4E-5F") the reply needs byte 8 = 5 and
                // bytes 9 to 14 = 0x0A, 0x1B, 0x2C, 0x3D, 0x4E, 0x5F.
                if (GLOBAL._CHECKSUM._Proc(ref bData, 15) == bData[15] &&
                    _REQ_CHG_TYPE == bData[8] &&
                    COMM_PKT._REQ_CHG_PKT[8] == bData[9] &&
                    COMM_PKT._REQ_CHG_PKT[9] == bData[10] &&
                    COMM_PKT._REQ_CHG_PKT[10] == bData[11] &&
                    COMM_PKT._REQ_CHG_PKT[11] == bData[12] &&
                    COMM_PKT._REQ_CHG_PKT[12] == bData[13] &&
                    COMM_PKT._REQ_CHG_PKT[13] == bData[14])
                {
                    _RSP_CHG_COMPLETE = true;
                }
            }
        }

        /// <summary>
        /// Runs for each DataReceived event and reads every available byte; a reply may arrive
        /// whole or in chunks, and processing is driven only by the accumulated length.
        /// </summary>
        private void SerialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try {
                SerialPort iPort = (SerialPort)sender;
                int iBytes = iPort.BytesToRead;
                byte[] bBuffer = new byte[iBytes];
                iPort.Read(bBuffer, 0, iBytes);
                // Fast path: the first read after a request with exactly a reply's length is
                // stored at offset 0 and then dispatched by the switch below like an assembled
                // one.
                if ((iBytes == COMM_PKT._PKT_LENGTH._RSP_SCN_WIS_SIZE || iBytes == COMM_PKT._PKT_LENGTH._RSP_CHG_SIZE || iBytes == COMM_PKT._PKT_LENGTH._RSP_STA_SIZE) && _RECV_FIRST) {
                    Array.Copy(bBuffer, 0, _RECV_DATA, 0, iBytes);
                    _RECV_DATA_SIZE = iBytes;
                    _RECV_PACKET = true;
                }
                else {
                    // A chunk that would run past the 65535-byte buffer empties it and is dropped
                    // rather than appended.
                    if (_RECV_DATA_SIZE < 0 || iBytes > _RECV_DATA.Length - _RECV_DATA_SIZE) {
                        Array.Clear(_RECV_DATA, 0, _RECV_DATA.Length);
                        _RECV_DATA_SIZE = 0;
                    }
                    else {
                        // Example: a reply arriving as two reads is appended in order, and once
                        // _RECV_DATA_SIZE equals one of the reply sizes the switch dispatches it.
                        Array.Copy(bBuffer, 0, _RECV_DATA, _RECV_DATA_SIZE, iBytes);
                        _RECV_DATA_SIZE += iBytes;
                    }
                    _RECV_FIRST = false;
                }
                // More bytes than the scan reply size cannot form any reply, so the buffer is
                // emptied to let the next bytes start afresh.
                if (_RECV_DATA_SIZE > COMM_PKT._PKT_LENGTH._RSP_SCN_WIS_SIZE) {
                    Array.Clear(_RECV_DATA, 0, _RECV_DATA.Length);
                    _RECV_DATA_SIZE = 0;
                }
                else {
                    // Dispatch depends only on the exact accumulated length; other lengths wait
                    // for more data.
                    switch (_RECV_DATA_SIZE) {
                        case COMM_PKT._PKT_LENGTH._RSP_CHG_SIZE:
                            RspChgDevice(ref _RECV_DATA);
                            _RECV_PACKET = true;
                            break;
                        case COMM_PKT._PKT_LENGTH._RSP_STA_SIZE:
                            RspSetSta(ref _RECV_DATA);
                            _RECV_PACKET = true;
                            break;
                        case COMM_PKT._PKT_LENGTH._RSP_SCN_WIS_SIZE:
                            RspScnDevice(ref _RECV_DATA);
                            _RECV_PACKET = true;
                            break;
                        default:
                            break;
                    }
                }
            }
            catch(TimeoutException) {
                
            }
        }

        /// <summary>
        /// Called before each request write so the reply is assembled from an empty buffer and the
        /// single-read fast path is enabled again.
        /// </summary>
        private void SerialPort_ClearBuffer()
        {
            Array.Clear(_RECV_DATA, 0, _RECV_DATA.Length);
            _RECV_DATA_SIZE = 0;
            _RECV_FIRST = true;
            _RECV_PACKET = false;

        }

        /// <summary>
        /// Opens _COM_PORT at 115200 baud, 8 data bits, no parity and one stop bit; returns false
        /// when no port is set or opening throws.
        /// </summary>
        public bool SerialOpen()
        {
            if (_COM_PORT != null) {
                // The Bluetooth client is closed here, so IsConnected cannot be used after this
                // call.
                if (_CLIENT != null) {
                    _CLIENT.Close();
                    _CLIENT.Dispose();
                    _CLIENT = null;
                }
                // Taken before the port opens, because the receive handler writes into these
                // packets.
                _RSP_SET_WIS_PKT = GLOBAL._WIRELESS._RSP_SET_WIS_PKT;
                _RSP_SET_STA_PKT = GLOBAL._WIRELESS._RSP_SET_STA_PKT;

                SerialClose();
                _SERIAL_PORT = new SerialPort(_COM_PORT, 115200);
                _SERIAL_PORT.Parity = Parity.None;
                _SERIAL_PORT.StopBits = StopBits.One;
                _SERIAL_PORT.DataBits = 8;
                _SERIAL_PORT.Handshake = Handshake.None;
                _SERIAL_PORT.ReadTimeout = 5000;
                _SERIAL_PORT.WriteTimeout = 5000;
                // Each call closes the last port and adds a DataReceived handler to a new one.
                _SERIAL_PORT.DataReceived += new SerialDataReceivedEventHandler(SerialPort_DataReceived);
                _SERIAL_PORT.DtrEnable = true;
                _SERIAL_PORT.RtsEnable = true;

                try {
                    if (!_SERIAL_PORT.IsOpen) {
                        _SERIAL_PORT.Open();
                    }
                }
                catch (ArgumentException) {
                    return false;
                }
                catch (IOException) {
                    return false;
                }
                catch (Exception) {
                    return false;
                }
                return true;
            }
            return false;
        }

		/// <summary>
		/// Opens sPort at 9600 baud with parity code 0, 1, 2 giving None, Odd, Even and stop-bit
		/// code 0, 1, 2 giving One, OnePointFive, Two; example (“COM3”, 2, 0) gives Even parity and
		/// one stop bit. Codes outside 0 to 2 return false before any port is touched.
		/// </summary>
		public bool SerialOpen(string sPort, int iParity, int iStopBits)
		{
			if (!String.IsNullOrEmpty(sPort) && iStopBits >= 0 && iStopBits < 3 && iParity >= 0 && iParity < 3)
			{
				SerialClose();
				_SERIAL_PORT = new SerialPort(sPort, 9600);
				_SERIAL_PORT.Handshake = Handshake.None;
				_SERIAL_PORT.ReadTimeout = 5000;
				_SERIAL_PORT.WriteTimeout = 5000;
				switch(iParity)
				{
					case 0:
						_SERIAL_PORT.Parity = Parity.None;
						break;
					case 1:
						_SERIAL_PORT.Parity = Parity.Odd;
						break;
					case 2:
						_SERIAL_PORT.Parity = Parity.Even;
						break;
					default:
						break;
				}
				switch (iStopBits)
				{
					case 0:
						_SERIAL_PORT.StopBits = StopBits.One;
						break;
					case 1:
						_SERIAL_PORT.StopBits = StopBits.OnePointFive;
						break;
					case 2:
						_SERIAL_PORT.StopBits = StopBits.Two;
						break;
				}
				_SERIAL_PORT.DtrEnable = true;
				_SERIAL_PORT.RtsEnable = true;
				_SERIAL_PORT.DataReceived += new SerialDataReceivedEventHandler(SerialPort_DataReceived);
				try
				{
					if (!_SERIAL_PORT.IsOpen)
					{
						_SERIAL_PORT.Open();
					}
				}
				catch (ArgumentException)
				{
					return false;
				}
				catch (IOException)
				{
					return false;
				}
				catch (Exception)
				{
					return false;
				}
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Only an open port is closed, disposed and set to null; a port object that is not open is
		/// kept.
		/// </summary>
		public void SerialClose()
        {
            if (_SERIAL_PORT != null) {
                if (_SERIAL_PORT.IsOpen) {
                    _SERIAL_PORT.Close();
                    _SERIAL_PORT.Dispose();
                    _SERIAL_PORT = null;
                }
            }
        }

        /// <summary>
        /// Opens the port on demand before writing; any exception, including a null _SERIAL_PORT,
        /// becomes false.
        /// </summary>
        public bool sendData(byte[] Data, int iOffSet, int iCount)
        {
            try
            {
                if (!_SERIAL_PORT.IsOpen)
                {
                    _SERIAL_PORT.Open();
                }
                if (_SERIAL_PORT.IsOpen)
                {
                    _SERIAL_PORT.Write(Data, iOffSet, iCount);
                }
            }
            catch (TimeoutException)
            {
                return false;
            }
            catch (IOException)
            {
                return false;
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Makes the primary radio connectable, fills _DEVICES by discovery, and starts a
        /// SerialPort-service listener with a backlog of 10 whose accept completes in
        /// AcceptConnection; the discovery client is then released. Any exception returns false.
        /// </summary>
        public bool Init()
        {
            try
            {
                BluetoothRadio.PrimaryRadio.Mode = RadioMode.Connectable;
                _RADIO = BluetoothRadio.PrimaryRadio;
                _CLIENT = new BluetoothClient();
                _DEVICES = _CLIENT.DiscoverDevices();
                _LISTENER = new BluetoothListener(_RADIO.LocalAddress, BluetoothService.SerialPort);
                _LISTENER.Start(10);
                _LISTENER.BeginAcceptBluetoothClient(AcceptConnection, _LISTENER);
                _CLIENT.Close();
                _CLIENT.Dispose();
                _CLIENT = null;
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Stores the client accepted by the single BeginAccept issued in Init.
        /// </summary>
        private void AcceptConnection(IAsyncResult result)
        {
            if (result.IsCompleted)
            {                 
                _REMOTE_DEVICE = ((BluetoothListener)result.AsyncState).EndAcceptBluetoothClient(result);
            }
            else
            {
                _REMOTE_DEVICE = null;
            }
        }

        /// <summary>
        /// Drops the device selection and the Bluetooth client, then closes the serial port.
        /// </summary>
        public void Deinit()
        {
            _DEVICE = null;
            _DEVICES = null;
            if (_CLIENT != null) {
                _CLIENT.Close();
                _CLIENT.Dispose();
                _CLIENT = null;
            }
            SerialClose();
        }

        /// <summary>
        /// Throws NullReferenceException if Init has not filled _DEVICES.
        /// </summary>
        public int GetListSize()
        {
            return (_DEVICES.Length);
        }

        /// <summary>
        /// _CLIENT is null after Init, SerialOpen and Deinit, and this call throws then.
        /// </summary>
        public bool IsConnected()
        {
            return (_CLIENT.Connected);
        }

        /// <summary>
        /// Besides returning the name, selects the device into _DEVICE, which GetBluetoothPort
        /// matches against.
        /// </summary>
        public String GetName(int iPos)
        {
            if (iPos > -1 && iPos < _DEVICES.Length) {
                _DEVICE = _DEVICES[iPos];
                return (_DEVICE.DeviceName);
            }
            return (null);
        }

        /// <summary>
        /// Searches WMI PnP entities for ones with the fixed ClassGuid whose DeviceID names the
        /// selected device, then records its COM port, address and registry name. Returns a display
        /// label, or null when none matches.
        /// </summary>
        public String GetBluetoothPort()
        {
            Regex RegExpr = new Regex(@"(COM\d+)");

            using (ManagementObjectSearcher moSearch = new ManagementObjectSearcher("SELECT * FROM Win32_PnPEntity"))
            using (ManagementObjectCollection moCollection = moSearch.Get())
            foreach (ManagementObject mo in moCollection) {
                string sDeviceName = (mo["Name"] as string);
                string sGuid = (mo["ClassGuid"] as string);
                string sDeviceID = (mo["DeviceID"] as string);
                if (sGuid != null && sDeviceID != null &&
                    String.Equals(sGuid, "{4d36e978-e325-11ce-bfc1-08002be10318}", StringComparison.InvariantCulture)) {
                    // Example: DeviceID "A&B&C&D&0012AB34CD56_C00000000" splits into five fields,
                    // and the fifth up to '_' gives "0012AB34CD56".
                    string[] splitFields = sDeviceID.Split(new[] { '&' });
                    if (splitFields.Length >= 5) {
                        string sRequestAddr = splitFields[4].Split(new[] { '_' })[0];
                        // String.Compare with the default comparison is case-sensitive, so the
                        // address text must match DeviceAddress.ToString() exactly.
                        if (String.Compare(sRequestAddr, _DEVICE.DeviceAddress.ToString()) == 0) {
                            // Takes the first "COM" plus digits from the device name; sPort stays
                            // empty when there is none.
                            Match match = RegExpr.Match(sDeviceName);
                            string sPort = "";
                            if (match.Success) {
                                sPort = match.Groups[1].ToString();
                            }
                            // The address is parsed as hex, so an all-zero address is skipped and
                            // non-hex text throws FormatException out of this method.
                            if (Convert.ToUInt64(sRequestAddr, 16) > 0) {
                                string sName = GetBluetoothRegistryName(sRequestAddr);
                                _COM_PORT = sPort;
                                _REMOTE_DEVICE_MAC = sRequestAddr;
                                _REMOTE_DEVICE_NAME = sName;
                                // Example: a 20-character name keeps its first 17 characters,
                                // giving the label "name address (COMn)".
                                string sRegName = String.Format("{0} {1} ({2})", sName.Substring(0, Math.Min(17, sName.Length)), sRequestAddr, sPort);
                                return (sRegName);
                            }
                        }
                    }
                }
            }
            return (null);
        }
        /// <summary>
        /// Reads the binary "Name" value under the device's address key in HKLM and decodes it as
        /// ASCII; returns an empty string when the key or value is missing.
        /// </summary>
        static string GetBluetoothRegistryName(string address)
        {
            var bluetoothName = "";

            var registryFolder = @"SYSTEM\CurrentControlSet\Services\BTHPORT\Parameters\Devices";
            var addressKey = string.Format(@"{0}\{1}", registryFolder, address);
            using (RegistryKey btkey = Registry.LocalMachine.OpenSubKey(addressKey))
            {
                if (btkey != null)
                {
                    //Set to "Name" for Device Name or "FriendlyName" for Friendly Name
                    var nameBytes = btkey.GetValue("Name") as byte[];
                    if (nameBytes != null)
                    {
                        bluetoothName = Encoding.ASCII.GetString(nameBytes);
                    }
                }
            }

            return bluetoothName;
        }

        /// <summary>
        /// Selects the device and removes its pairing; InvalidOperationException returns false,
        /// while other exceptions are shown in a message box and still return true.
        /// </summary>
        public bool RunInitialize(int iPos)
        {
            if (iPos > -1 && iPos < _DEVICES.Length) {
                if (_CLIENT == null) {
                    _CLIENT = new BluetoothClient();
                }
                _DEVICE = _DEVICES[iPos];
                try
                {
                    BluetoothSecurity.RemoveDevice(_DEVICE.DeviceAddress);
                }
                catch (InvalidOperationException)
                {
                    return false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Bluetooth", MessageBoxButtons.OK);
                }
                return true;
            }
            _DEVICE = null;
            return (false);
        }

        /// <summary>
        /// Pairs with the chosen device if it is not among the remembered devices, then connects it
        /// to the SerialPort service. It returns true only when the client reports connected.
        /// </summary>
        public bool RunConnect(int iPos)
        {
            if (iPos > -1 && iPos < _DEVICES.Length) {
                bool bRequest = false;
                if (_CLIENT == null) {
                    _CLIENT = new BluetoothClient();
                }
                _DEVICE = _DEVICES[iPos];
                BluetoothDeviceInfo[] btInfo = null;
                btInfo = _CLIENT.DiscoverDevices(byte.MaxValue, false, true, false, false);
                for (int iIdx = 0; iIdx < btInfo.Length; iIdx++) {
                    if (_DEVICE.Equals(btInfo[iIdx])) {
                        bRequest = true;
                        break;
                    }
                }
                try {
                    if (!bRequest) {
                        // Pairs with a fixed PIN and, on success, enables the SerialPort service
                        // on the device; a refused pairing returns false.
                        bRequest = BluetoothSecurity.PairRequest(_DEVICE.DeviceAddress, "0000");
                        if (bRequest) {
                            _DEVICE.SetServiceState(BluetoothService.SerialPort, true, true);
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                catch (InvalidOperationException)
                {
                    return false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Bluetooth", MessageBoxButtons.OK);
                }
                if (_DEVICE.Authenticated) {
                    _CLIENT.SetPin("0000");
                }
                try
                {
                    _CLIENT.BeginConnect(_DEVICE.DeviceAddress, BluetoothService.SerialPort, Completed, _DEVICE);
                }
                catch (InvalidOperationException)
                {
                    return false;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Bluetooth", MessageBoxButtons.OK);
                }
                // Polls up to 1000 times with _DELAY._Run(10) between checks, stopping early once
                // the callback has fired and the client is connected.
                int iLoop = 1000;
                while (iLoop > 0) {
                    if (_COMPLETED && _CLIENT.Connected)
                        break;
                    else
                        iLoop--;
                    GLOBAL._DELAY._Run(10);
                }
                if (_CLIENT.Connected) {
                    return (true);
                }
            }
            else {
                _DEVICE = null;
            }
            return (false);
        }

        /// <summary>
        /// Fills the change request with the type in byte 7 and six hex MAC fields in bytes 8 to
        /// 13, then writes the checksum into the last byte. It changes the shared COMM_PKT template
        /// that RspChgDevice later compares against.
        /// </summary>
        public void ReqChgSend(ushort iDevice, string sMac)
        {
            _RSP_CHG_COMPLETE = false;
            _REQ_CHG_TYPE = iDevice;
            // sMac must have six '-'-separated hex fields; fewer throws IndexOutOfRangeException,
            // and a type above 255 makes Convert.ToByte throw OverflowException.
            string[] sValue = sMac.Split(new Char[] { '-' });
            COMM_PKT._REQ_CHG_PKT[7] = Convert.ToByte(iDevice);
            COMM_PKT._REQ_CHG_PKT[8] = Convert.ToByte(sValue[0], 16);
            COMM_PKT._REQ_CHG_PKT[9] = Convert.ToByte(sValue[1], 16);
            COMM_PKT._REQ_CHG_PKT[10] = Convert.ToByte(sValue[2], 16);
            COMM_PKT._REQ_CHG_PKT[11] = Convert.ToByte(sValue[3], 16);
            COMM_PKT._REQ_CHG_PKT[12] = Convert.ToByte(sValue[4], 16);
            COMM_PKT._REQ_CHG_PKT[13] = Convert.ToByte(sValue[5], 16);
            byte bCheckSum = GLOBAL._CHECKSUM._Proc(ref COMM_PKT._REQ_CHG_PKT, (uint)(COMM_PKT._REQ_CHG_PKT.Length - 1));
            COMM_PKT._REQ_CHG_PKT[COMM_PKT._REQ_CHG_PKT.Length - 1] = bCheckSum;
            // Write timeouts are ignored; the caller learns the outcome through GetChgComplete.
            if (_SERIAL_PORT.IsOpen) {
                SerialPort_ClearBuffer();
                try {
                    _SERIAL_PORT.Write(COMM_PKT._REQ_CHG_PKT, 0, COMM_PKT._REQ_CHG_PKT.Length);
                }
                catch (TimeoutException) {
                }
            }
        }

        /// <summary>
        /// Sends the station settings staged in GLOBAL._WIRELESS, the same 132-byte request as over
        /// UDP.
        /// </summary>
        unsafe public void ReqSetSend()
        {
            byte[] bData;
            _RSP_STA_COMPLETE = false;
            // The staged station buffer is pinned so MakeSetRequest can read _STA_SIZE data bytes
            // through a pointer and build the request around the COMM_PKT header.
            fixed (byte* bBuf = GLOBAL._WIRELESS._REQ_SET_STA_PKT._BUFFER)
            {
                bData = COMM_PKT.MakeSetRequest(COMM_PKT._REQ_STA_PKT, bBuf, COMM_PKT._PKT_LENGTH._STA_SIZE);
            }
            if (_SERIAL_PORT.IsOpen) {
                SerialPort_ClearBuffer();
                try {
                    _SERIAL_PORT.Write(bData, 0, bData.Length);
                }
                catch (TimeoutException) {
                }
            }
        }

        public bool SendScanRequest()
        {
            // The checksum over the first seven bytes goes into byte 7 before sending; returns
            // false if the port is closed or the write times out.
            _RSP_SCN_COMPLETE = false;
            byte bCheckSum = GLOBAL._CHECKSUM._Proc(ref COMM_PKT._REQ_SCN_PKT, 7);
            COMM_PKT._REQ_SCN_PKT[7] = bCheckSum;
            if (_SERIAL_PORT.IsOpen) {
                SerialPort_ClearBuffer();
                try {
                    _SERIAL_PORT.Write(COMM_PKT._REQ_SCN_PKT, 0, COMM_PKT._REQ_SCN_PKT.Length);
                }
                catch (TimeoutException) {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Polls _RECV_PACKET up to 20 times with _DELAY._Run(100) between checks, then always
        /// waits a further _DELAY._Run(2000). Returns the remaining count, with 0 meaning no packet
        /// arrived; the callers below discard it.
        /// </summary>
        private int WaitForRecv()
        {
            int iTimeout = 20;
            for (; iTimeout > 0; iTimeout--) {
                if (_RECV_PACKET) {
                    break;
                }
                GLOBAL._DELAY._Run(100);
            }
            GLOBAL._DELAY._Run(2000);

            return (iTimeout);
        }
        public bool RspGetName()
        {
            WaitForRecv();
            return (_RSP_GET_NAME);
        }

        /// <summary>
        /// Each Get method waits through WaitForRecv and then returns the flag set by its Rsp*
        /// checker; false means no reply passed the checks during the wait.
        /// </summary>
        public bool GetChgComplete()
        {
            WaitForRecv();
            return (_RSP_CHG_COMPLETE);
        }

        public bool GetSetComplete()
        {
            WaitForRecv();
            return (_RSP_STA_COMPLETE);
        }

        public bool GetScanComplete()
        {
            WaitForRecv();
            return (_RSP_SCN_COMPLETE);
        }
    }
}
