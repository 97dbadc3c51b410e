// Stand-in for the 32feet InTheHand.Net library and the Bluetooth radio behind it (this machine
// has neither). The devices in range come from NETCFG_BT_DEVICES, "name=001A2B3C4D5E,..."
// (stubs/lan.sh sets it). Pairings are kept in memory for the life of the process, and a
// connection to a device in range completes at once. No data flows over it.
using System;
using System.Collections.Generic;
using System.Linq;
using InTheHand.Net.Sockets;

namespace InTheHand.Net
{
    public class BluetoothAddress
    {
        private readonly ulong _VALUE;

        public BluetoothAddress(ulong iValue)
        {
            _VALUE = iValue;
        }

        /// <summary>Twelve hex digits, as the address is written in a device ID.</summary>
        public override string ToString()
        {
            return _VALUE.ToString("X12");
        }

        public override bool Equals(object obj)
        {
            return obj is BluetoothAddress && ((BluetoothAddress)obj)._VALUE == _VALUE;
        }

        public override int GetHashCode()
        {
            return _VALUE.GetHashCode();
        }
    }
}

namespace InTheHand.Net.Bluetooth
{
    public enum RadioMode
    {
        Connectable,
    }

    public static class BluetoothService
    {
        /// <summary>The Serial Port Profile's service class UUID.</summary>
        public static readonly Guid SerialPort = new Guid("00001101-0000-1000-8000-00805F9B34FB");
    }

    public class BluetoothRadio
    {
        private static readonly BluetoothRadio _PRIMARY = new BluetoothRadio();

        public static BluetoothRadio PrimaryRadio
        {
            get { return _PRIMARY; }
        }

        public RadioMode Mode { get; set; }

        public BluetoothAddress LocalAddress
        {
            get { return new BluetoothAddress(0x0010FF000001); }
        }
    }

    public static class BluetoothSecurity
    {
        internal static readonly HashSet<BluetoothAddress> _PAIRED = new HashSet<BluetoothAddress>();

        /// <summary>Pairs with a device in range; the PIN is accepted as given.</summary>
        public static bool PairRequest(BluetoothAddress device, string pin)
        {
            if (!BluetoothClient.InRange().Any(d => d.DeviceAddress.Equals(device)))
            {
                return false;
            }
            _PAIRED.Add(device);
            return true;
        }

        public static bool RemoveDevice(BluetoothAddress device)
        {
            return _PAIRED.Remove(device);
        }
    }
}

namespace InTheHand.Net.Sockets
{
    using InTheHand.Net.Bluetooth;

    public class BluetoothDeviceInfo
    {
        internal BluetoothDeviceInfo(string sName, BluetoothAddress address)
        {
            DeviceName = sName;
            DeviceAddress = address;
        }

        public string DeviceName { get; private set; }

        public BluetoothAddress DeviceAddress { get; private set; }

        public bool Authenticated
        {
            get { return BluetoothSecurity._PAIRED.Contains(DeviceAddress); }
        }

        /// <summary>The devices here offer their serial port service at all times.</summary>
        public void SetServiceState(Guid service, bool state, bool throwOnError)
        {
        }

        public override bool Equals(object obj)
        {
            return obj is BluetoothDeviceInfo && ((BluetoothDeviceInfo)obj).DeviceAddress.Equals(DeviceAddress);
        }

        public override int GetHashCode()
        {
            return DeviceAddress.GetHashCode();
        }
    }

    public class BluetoothClient : IDisposable
    {
        public bool Connected { get; private set; }

        internal static BluetoothDeviceInfo[] InRange()
        {
            string sDevices = Environment.GetEnvironmentVariable("NETCFG_BT_DEVICES") ?? "";
            return sDevices.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => s.Split('='))
                .Select(s => new BluetoothDeviceInfo(s[0], new BluetoothAddress(Convert.ToUInt64(s[1], 16))))
                .ToArray();
        }

        public BluetoothDeviceInfo[] DiscoverDevices()
        {
            return InRange();
        }

        /// <summary>
        /// Paired devices count as authenticated and remembered, the others in range as unknown.
        /// </summary>
        public BluetoothDeviceInfo[] DiscoverDevices(int maxDevices, bool authenticated, bool remembered, bool unknown, bool discoverableOnly)
        {
            return InRange().Where(d => d.Authenticated ? (authenticated || remembered) : unknown).Take(maxDevices).ToArray();
        }

        public void SetPin(string pin)
        {
        }

        public IAsyncResult BeginConnect(BluetoothAddress address, Guid service, AsyncCallback callback, object state)
        {
            if (!InRange().Any(d => d.DeviceAddress.Equals(address)))
            {
                throw new System.Net.Sockets.SocketException(10060);
            }
            Connected = true;
            IAsyncResult result = new CompletedResult(state);
            callback(result);
            return result;
        }

        public void Close()
        {
            Connected = false;
        }

        public void Dispose()
        {
            Close();
        }
    }

    /// <summary>Listens for devices that connect to this PC; none does here.</summary>
    public class BluetoothListener
    {
        public BluetoothListener(BluetoothAddress localAddress, Guid service)
        {
        }

        public void Start(int backlog)
        {
        }

        public IAsyncResult BeginAcceptBluetoothClient(AsyncCallback callback, object state)
        {
            return null;
        }

        public BluetoothClient EndAcceptBluetoothClient(IAsyncResult asyncResult)
        {
            throw new InvalidOperationException("No device has connected.");
        }
    }

    internal class CompletedResult : IAsyncResult
    {
        public CompletedResult(object state)
        {
            AsyncState = state;
        }

        public object AsyncState { get; private set; }

        public System.Threading.WaitHandle AsyncWaitHandle
        {
            get { return new System.Threading.ManualResetEvent(true); }
        }

        public bool CompletedSynchronously
        {
            get { return true; }
        }

        public bool IsCompleted
        {
            get { return true; }
        }
    }
}
