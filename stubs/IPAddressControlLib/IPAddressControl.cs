// Stand-in for the IPAddressControlLib control (not served by any registry): a plain text box
// holding a dotted IPv4 address, with the two properties the forms' Designer code sets.
using System.Windows.Forms;

namespace IPAddressControlLib
{
    public class IPAddressControl : TextBox
    {
        public bool AllowInternalTab { get; set; }

        public bool AutoHeight { get; set; }
    }
}
