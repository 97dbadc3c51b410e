// Stand-in for the SimpleWifi library and the Wi-Fi adapter behind it (this machine has neither).
// The access points in the air come from NETCFG_WIFI_APS, "name:strength[:key],..." (stubs/lan.sh
// sets it); with the variable unset there is no adapter, and with NETCFG_WLAN_SERVICE=stopped the
// library cannot start. Joining an access point only records it; one with a key refuses others.
using System;
using System.Collections.Generic;

namespace SimpleWifi
{
    public class Wifi
    {
        internal static AccessPoint _CONNECTED;

        public Wifi()
        {
            if (Environment.GetEnvironmentVariable("NETCFG_WLAN_SERVICE") == "stopped")
            {
                throw new InvalidOperationException("The WLAN service is not running.");
            }
        }

        public bool NoWifiAvailable
        {
            get { return Environment.GetEnvironmentVariable("NETCFG_WIFI_APS") == null; }
        }

        public List<AccessPoint> GetAccessPoints()
        {
            List<AccessPoint> aps = new List<AccessPoint>();
            if (NoWifiAvailable)
            {
                return aps;
            }
            foreach (string sAp in Environment.GetEnvironmentVariable("NETCFG_WIFI_APS").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string[] s = sAp.Split(':');
                aps.Add(new AccessPoint(s[0], Convert.ToUInt32(s[1]), s.Length > 2 ? s[2] : null));
            }
            return aps;
        }

        public void Disconnect()
        {
            _CONNECTED = null;
        }
    }

    public class AccessPoint
    {
        private readonly string _KEY;

        internal AccessPoint(string sName, uint iStrength, string sKey)
        {
            Name = sName;
            SignalStrength = iStrength;
            _KEY = sKey;
        }

        public string Name { get; private set; }

        public uint SignalStrength { get; private set; }

        /// <summary>
        /// Joins the access point when it is still in the air and the key fits (false when it
        /// does not); otherwise throws, as an adapter that cannot find the network does.
        /// </summary>
        public bool Connect(AuthRequest request, bool overwriteProfile)
        {
            if (!new Wifi().GetAccessPoints().Exists(ap => ap.Name == Name))
            {
                throw new InvalidOperationException("Access point " + Name + " is not in range.");
            }
            if (_KEY != null && request.Password != _KEY)
            {
                return false;
            }
            Wifi._CONNECTED = this;
            return true;
        }
    }

    public class AuthRequest
    {
        public AuthRequest(AccessPoint ap)
        {
        }

        public string Password { get; set; }
    }
}
