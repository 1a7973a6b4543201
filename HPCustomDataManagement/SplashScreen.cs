/*
 * Window shown while connecting to Operations Manager; OMCommunication reports each step through
 * SetStatus.
 */
using System.Windows.Forms;

namespace HPCustomDataManagement
{
    public partial class SplashScreen : Form
    {
        public SplashScreen()
        {
            InitializeComponent();
        }

        public void SetStatus(string status)
        {
            statusLabel.Text = status;
        }
    }
}
