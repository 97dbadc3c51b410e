/*
 * Holds process-wide state that the forms and communication classes share. It has the interface
 * and device code constants and the current and requested interface numbers. It keeps one instance
 * each of the UDP, serial, delay, checksum, wireless and Ethernet helpers, plus a reference to
 * each form. Static field initializers create the helper instances before GLOBAL is first used, so
 * every caller works on the same objects.
 */
using System.Windows.Forms;


namespace NetConfig
{
    static class GLOBAL
    {
        /// <summary>
        /// The members have no explicit values, so they count up from 0 in order: _IFCE_WAP is 0,
        /// _IFCE_BTM_DUAL is 3 and _IFCE_ETH is 4.
        /// </summary>
        public enum _IFCE
        {
            _IFCE_WAP,
            _IFCE_WST,
            _IFCE_BTM,
            _IFCE_BTM_DUAL,
            _IFCE_ETH,
        }

        // The interface numbers of _IFCE, as constants for switch labels and _CUR_IFCE/_NEW_IFCE.
        public struct E_IFCES
        {
            public const int WAP_IFCE = (int)_IFCE._IFCE_WAP;
            public const int WST_IFCE = (int)_IFCE._IFCE_WST;
            public const int BTM_IFCE = (int)_IFCE._IFCE_BTM;
            public const int ETH_IFCE = (int)_IFCE._IFCE_ETH;
            // No radio sets it.
            public const int ERR_IFCE = -1;
        }

        // Device codes: byte 7 of a change request, byte 8 of its reply, and _DEVICE of a scan reply.
        public enum E_DVCS
        {
            WLAN_DVC = 0,
        }

        public enum E_DIFCES
        {
            BTC_IFCE = 1,
            BTD_IFCE = 2,
        }

        public struct WST_MODE
        {
            public const ushort _ST = 3;
        }

        public static int _CUR_IFCE;
        public static int _NEW_IFCE;

        public static SckUDP _UDP = new SckUDP();
        public static comBTM _COM_BTM = new comBTM();

        public static CDELAY _DELAY = new CDELAY();
        public static CCheckSum _CHECKSUM = new CCheckSum();
        public static CWireless _WIRELESS = new CWireless();
        public static CEthernet _ETHERNET = new CEthernet();
    }

    /// <summary>
    /// Each form reference starts null. Code that uses one needs it assigned first, such as the
    /// error dialog shown by SckUDP.Init.
    /// </summary>
    static class GLOBAL_FORM
    {
        public static frmMain FRM_MAIN;
        public static frmScnBtm FRM_SCN_BTM;
        public static frmScnWap FRM_SCN_WAP;
        public static frmScnSck FRM_SCN_SCK;
        public static frmChgWif FRM_CHG_WIF;
        public static frmSetSck FRM_SET_SCK;
        public static frmSetEth FRM_SET_ETH;
        public static frmMsgBox FRM_MSG_BOX;
        public static frmMsgBoxBtn FRM_MSG_BOX_BTN;
    }
    
}
