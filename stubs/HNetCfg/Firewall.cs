// Stand-in for Windows Firewall's COM objects "HNetCfg.FwPolicy2" and "HNetCfg.FWRule" (there is
// no Windows Firewall here). Implements the program's NetFwTypeLib interfaces; the rules are kept
// in memory for the life of the process. On Windows the real objects are created instead.
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using NetFwTypeLib;

namespace HNetCfg
{
    [ProgId("HNetCfg.FwPolicy2")]
    public class FwPolicy2 : INetFwPolicy2
    {
        private static readonly FwRules _RULES = new FwRules();

        /// <summary>The private profile, as on a PC at home or in an office LAN.</summary>
        public int CurrentProfileTypes
        {
            get { return 2; }
        }

        public INetFwRules Rules
        {
            get { return _RULES; }
        }
    }

    public class FwRules : INetFwRules
    {
        private readonly List<INetFwRule> _LIST = new List<INetFwRule>();

        public void Add(INetFwRule rule)
        {
            _LIST.Add(rule);
        }

        public IEnumerator GetEnumerator()
        {
            return _LIST.GetEnumerator();
        }
    }

    [ProgId("HNetCfg.FWRule")]
    public class FwRule : INetFwRule
    {
        public string Name { get; set; }

        public int Protocol { get; set; }

        public string LocalPorts { get; set; }

        public NET_FW_RULE_DIRECTION_ Direction { get; set; }

        public bool Enabled { get; set; }

        public NET_FW_ACTION_ Action { get; set; }
    }
}
