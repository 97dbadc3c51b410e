/*
 * Checks startup and navigation of the configuration program through the shared App harness. After
 * start, the main window is open and the firewall holds exactly two UDP allow rules, and a second
 * start adds neither. Radio buttons open their search screens and btnPrev returns. Closing a
 * search screen ends the program, and a start while another socket holds the receive port returns
 * a message.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using Microsoft.VisualBasic;
using Xunit;

namespace NetConfig.Tests
{
    public class StartTests : AppTest
    {
        public StartTests(App app) : base(app)
        {
        }

        /// <summary>
        /// Reads every rule of the Windows Firewall policy through its COM object, as one
        /// space-joined string per rule in the policy's own order; because the whole list is
        /// compared, any other rule on the machine fails the test.
        /// </summary>
        private static List<string> FirewallRules()
        {
            List<string> rules = new List<string>();
            dynamic policy = Interaction.CreateObject("HNetCfg.FwPolicy2");
            foreach (dynamic rule in policy.Rules)
            {
                rules.Add(string.Join(" ", rule.Name, rule.Direction, rule.Protocol, rule.LocalPorts, rule.Action, rule.Enabled));
            }
            return rules;
        }

        [Fact]
        public void Start_AddsEachFirewallRuleOnce_AndOpensTheMainWindow()
        {
            Assert.True(GLOBAL_FORM.FRM_MAIN.Visible);
            List<string> expected = new List<string>
            {
                "NETCFG_IN NET_FW_RULE_DIR_IN 17 32320-32321 NET_FW_ACTION_ALLOW True",
                "NETCFG_OUT NET_FW_RULE_DIR_OUT 17 32320-32321 NET_FW_ACTION_ALLOW True",
            };
            // Protocol 17 is UDP; both rules cover ports 32320 to 32321.
            Assert.Equal(expected, FirewallRules());

            // A second start finds both rules and adds neither.
            _APP.Run(() => new frmMain().Dispose());
            Assert.Equal(expected, FirewallRules());
        }

        [Fact]
        public void Navigation_EachRadioOpensItsSearchScreen_AndPrevReturns()
        {
            Open("rdoBtm");
            Assert.Equal(GLOBAL.E_IFCES.BTM_IFCE, GLOBAL._CUR_IFCE);
            Assert.True(GLOBAL_FORM.FRM_SCN_BTM.Visible);
            Assert.False(GLOBAL_FORM.FRM_MAIN.Visible);
            _APP.Click(GLOBAL_FORM.FRM_SCN_BTM, "btnPrev");

            Open("rdoEth");
            Assert.Equal(GLOBAL.E_IFCES.ETH_IFCE, GLOBAL._CUR_IFCE);
            // Ethernet is served by FRM_SCN_SCK.
            Assert.True(GLOBAL_FORM.FRM_SCN_SCK.Visible);
            _APP.Click(GLOBAL_FORM.FRM_SCN_SCK, "btnPrev");
            Assert.True(GLOBAL_FORM.FRM_MAIN.Visible);
            Assert.False(GLOBAL_FORM.FRM_SCN_SCK.Visible);
        }

        [Fact]
        public void ClosingASecondScreen_EndsTheProgram()
        {
            Open("rdoBtm");
            // Closing the screen, unlike pressing btnPrev, ends the program.
            _APP.Run(() => GLOBAL_FORM.FRM_SCN_BTM.Close());
            Assert.True(_APP.Ended(10000), "the program did not end");

            // Another program holds the receive port: a new start says so.
            GLOBAL._UDP.Deinit();
            // Deinit has released the port so this socket can bind it, and ReuseAddress off keeps
            // the new start from sharing it.
            using (Socket other = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                other.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
                other.Bind(new IPEndPoint(IPAddress.Any, 32321));
                Assert.NotNull(_APP.Start());
            }
            // The next tests need the port for this start.
            _APP.Run(() => GLOBAL._UDP.Init());
        }
    }
}
