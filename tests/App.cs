using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace NetConfig.Tests
{
    /// <summary>
    /// The program as its users start it: Program.Main on a UI thread of its own, inside
    /// stubs/lan.sh. Tests click through its forms on that thread.
    /// </summary>
    public class App
    {
        private Thread _UI;

        public App()
        {
            Start();
        }

        /// <summary>
        /// Starts the program, as its users do, and waits for its main window. A message box the
        /// start opens is closed and its lines are returned.
        /// </summary>
        public string Start()
        {
            string sMessage = null;
            _UI = new Thread(() => typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null));
            // It ends with the test run.
            _UI.IsBackground = true;
            _UI.SetApartmentState(ApartmentState.STA);
            _UI.Start();
            for (int i = 0; i < 300 && !(GLOBAL_FORM.FRM_MAIN != null && GLOBAL_FORM.FRM_MAIN.IsHandleCreated && GLOBAL_FORM.FRM_MAIN.Visible); i++)
            {
                sMessage = CloseBox(false) ?? sMessage;
                Thread.Sleep(100);
            }
            Assert.True(GLOBAL_FORM.FRM_MAIN.Visible, "the main window did not open");
            return sMessage;
        }

        /// <summary>
        /// Closes an open message box, with OK when bOk is set and else with its close button
        /// (Cancel, so no "OK" exits the program), and returns its lines; null when none is open.
        /// </summary>
        private static string CloseBox(bool bOk)
        {
            string sMessage = null;
            frmMsgBoxBtn box = GLOBAL_FORM.FRM_MSG_BOX_BTN;
            if (box != null && box.IsHandleCreated && box.Visible && box.Modal)
            {
                box.Invoke(new Action(() =>
                {
                    sMessage = (Find<TextBox>(box, "txtLine1").Text + " " + Find<TextBox>(box, "txtLine2").Text).Trim();
                    if (bOk)
                    {
                        Find<Button>(box, "btnExit").PerformClick();
                    }
                    else
                    {
                        // Mono keeps the result of an earlier OK.
                        box.DialogResult = DialogResult.Cancel;
                        box.Close();
                    }
                }));
            }
            return sMessage;
        }

        /// <summary>Whether Program.Main has returned within the time given.</summary>
        public bool Ended(int iMilliseconds)
        {
            return _UI.Join(iMilliseconds);
        }

        /// <summary>
        /// Runs the action on the UI thread. A message box it opens is closed as CloseBox does and
        /// the lines of the last one are returned.
        /// </summary>
        public string Run(Action action, bool bOk = false)
        {
            string sMessage = null;
            IAsyncResult result = GLOBAL_FORM.FRM_MAIN.BeginInvoke(action);
            while (!result.AsyncWaitHandle.WaitOne(50))
            {
                sMessage = CloseBox(bOk) ?? sMessage;
            }
            GLOBAL_FORM.FRM_MAIN.EndInvoke(result);
            return sMessage;
        }

        public static T Find<T>(Control form, string sName) where T : Control
        {
            return (T)form.Controls.Find(sName, true)[0];
        }

        /// <summary>Clicks a button of the form, as the user does.</summary>
        public string Click(Form form, string sButton, bool bOk = false)
        {
            return Run(() => Find<Button>(form, sButton).PerformClick(), bOk);
        }

        /// <summary>Selects a row of a list, as a click on it does.</summary>
        public void Select(Form form, string sList, int iRow)
        {
            Run(() =>
            {
                ListView list = Find<ListView>(form, sList);
                list.Items[iRow].Selected = true;
                list.Items[iRow].Focused = true;
            });
        }
    }

    [Collection("App")]
    public abstract class AppTest
    {
        protected readonly App _APP;

        protected AppTest(App app)
        {
            _APP = app;
        }

        /// <summary>
        /// Back on the main window, as Prev takes the user there, picks an interface and presses Next.
        /// </summary>
        protected string Open(string sRadio)
        {
            _APP.Run(() =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f != GLOBAL_FORM.FRM_MAIN).ToList())
                {
                    form.Hide();
                }
                GLOBAL_FORM.FRM_MAIN.FormInit();
                GLOBAL_FORM.FRM_MAIN.Show();
            });
            _APP.Run(() => App.Find<RadioButton>(GLOBAL_FORM.FRM_MAIN, sRadio).Checked = true);
            return _APP.Click(GLOBAL_FORM.FRM_MAIN, "btnNext");
        }

        /// <summary>The rows of a list, their cells joined by '|'.</summary>
        protected string[] Rows(Form form, string sList)
        {
            return App.Find<ListView>(form, sList).Items.Cast<ListViewItem>()
                .Select(item => string.Join("|", item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text))).ToArray();
        }

        /// <summary>A packet of iSize bytes starting with aHead; Seal adds its checksum.</summary>
        protected static byte[] Packet(byte[] aHead, int iSize)
        {
            byte[] bData = new byte[iSize];
            Array.Copy(aHead, bData, aHead.Length);
            return bData;
        }

        protected static byte[] Seal(byte[] bData)
        {
            bData[bData.Length - 1] = GLOBAL._CHECKSUM._Proc(ref bData, (uint)bData.Length - 1);
            return bData;
        }

        /// <summary>
        /// Sends a request to one printer from this machine's LAN address and returns its reply.
        /// </summary>
        protected static byte[] Ask(string sIp, byte[] bRequest)
        {
            IPAddress local = Dns.GetHostAddresses(Dns.GetHostName()).Last(a => a.AddressFamily == AddressFamily.InterNetwork);
            using (UdpClient udp = new UdpClient())
            {
                udp.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                udp.Client.Bind(new IPEndPoint(local, 32321));
                udp.Client.ReceiveTimeout = 2000;
                udp.Send(bRequest, bRequest.Length, new IPEndPoint(IPAddress.Parse(sIp), 32320));
                IPEndPoint from = null;
                return udp.Receive(ref from);
            }
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<App>
    {
    }
}
