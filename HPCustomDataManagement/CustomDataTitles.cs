/*
 * Dialog that takes the five custom data titles set for every server.
 */
using System.Windows.Forms;

namespace HPCustomDataManagement
{
    public partial class CustomDataTitles : Form
    {
        public CustomDataTitles()
        {
            InitializeComponent();
        }

        public string[] Titles
        {
            get { return new string[] { title1TextBox.Text, title2TextBox.Text, title3TextBox.Text, title4TextBox.Text, title5TextBox.Text }; }
        }
    }
}
