using System.Net;

namespace CarManagerV3.Forms
{
    /// <summary>
    /// Asks for the user name and password that the image server wants.
    /// </summary>
    public partial class NetCredentials : Form
    {
        public NetCredentials()
        {
            InitializeComponent();
        }

        public NetworkCredential GetCredentails()
        {
            return new NetworkCredential(tbxUserName.Text, tbxPassword.Text);
        }
    }
}
