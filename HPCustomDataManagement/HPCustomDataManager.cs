/*
 * Main window of the custom data manager: lists the monitored servers that OMCommunication reads,
 * and hands each job (connect, filter, find, sort, edit, titles, save, open, sync) to it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace HPCustomDataManagement
{
    public partial class HPCustomDataManager : Form
    {
        OMCommunication omc;
        /// <summary>
        /// One dialog instance is reused, so each time it opens its text boxes still show the
        /// titles typed last time.
        /// </summary>
        CustomDataTitles customDataTitles = new CustomDataTitles();
        /// <summary>
        /// Starts at -1, which matches no column, so the first click on any column sorts ascending.
        /// </summary>
        int sortColumn = -1;
        bool sortDirection = false;

        public HPCustomDataManager()
        {
            InitializeComponent();
            // Blank placeholder icons: 0 ProLiant, 1 Integrity.
            imageList.Images.Add(new Bitmap(16, 16));
            imageList.Images.Add(new Bitmap(16, 16));
            // Picks "Display Name" so that lookForTypeComboBox.Text, which FindHPServers receives,
            // is never empty.
            lookForTypeComboBox.SelectedIndex = 0;
            Splash = new SplashScreen();
            omc = new OMCommunication(this);
        }

        /// <summary>
        /// Shown while connecting; OMCommunication writes its progress there.
        /// </summary>
        public SplashScreen Splash { get; private set; }

        private void connect_Click(object sender, EventArgs e)
        {
            Splash.Show();
            // Update paints the splash before Connect runs on the UI thread; without it the window
            // could stay blank until Connect returns.
            Splash.Update();
            try
            {
                omc.Connect();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to connect to Operations Manager.\n" + ex.Message,
                    "Connection Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Hiding in finally closes the splash whether Connect succeeds or throws.
                Splash.Hide();
            }
        }

        private void listViewComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the items while reading leaves no selection to filter by.
            if (listViewComboBox.SelectedItem != null)
            {
                omc.FilterHPServers();
            }
        }

        private void lookForTextBox_TextChanged(object sender, EventArgs e)
        {
            omc.FindHPServers(lookForTextBox.Text, lookForTypeComboBox.Text);
        }

        private void ListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // A click on the same column turns the direction over; another column starts ascending.
            sortDirection = e.Column == sortColumn ? !sortDirection : true;
            sortColumn = e.Column;
            // Example: clicking column 1 first gives ascending (true); clicking it again gives
            // descending (false); then clicking column 0 gives ascending again.
            omc.SortHPServers(e.Column, sortDirection);
        }

        private void ListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            omc.SetProperties();
        }

        private void customDataTitles_Click(object sender, EventArgs e)
        {
            if (customDataTitles.ShowDialog(this) == DialogResult.OK)
            {
                string[] titles = customDataTitles.Titles;
                // Titles always returns five strings in text box order, so indices 0 to 4 are
                // titles 1 to 5.
                omc.UpdateNameSet(titles[0], titles[1], titles[2], titles[3], titles[4]);
                // Refresh redraws the grid so it shows the new titles at once.
                PropertyGrid.Refresh();
            }
        }

        private bool saveFile()
        {
            // Thanks to the short-circuit &&, SaveToFile runs only if the user picks a file. The
            // method returns true only if a file was chosen and SaveToFile reports success, which
            // is what the closing check depends on.
            return saveFileDialog.ShowDialog(this) == DialogResult.OK && omc.SaveToFile(saveFileDialog.FileName);
        }

        private void save_Click(object sender, EventArgs e)
        {
            saveFile();
        }

        private void open_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                omc.LoadFromFile(openFileDialog.FileName);
                PropertyGrid.Refresh();
            }
        }

        private void sync_Click(object sender, EventArgs e)
        {
            omc.Sync();
        }

        private void removeConnectorAtExitToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {
            omc.RemoveConnectorAtExit = removeConnectorAtExitToolStripMenuItem.Checked;
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void HPCustomDataManager_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (omc.PropertyChanged)
            {
                DialogResult answer = MessageBox.Show("Custom data titles have changed.\nDo you want to save the custom data to an XML file?",
                    "Save Custom Data", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                // Closing is stopped on Cancel, or on Yes when the save is cancelled or fails; on
                // No the form closes without saving.
                if (answer == DialogResult.Cancel || (answer == DialogResult.Yes && !saveFile()))
                {
                    e.Cancel = true;
                    return;
                }
            }
            // This runs only after closing has been confirmed, because the early return above
            // skips it whenever the close is cancelled.
            if (omc.RemoveConnectorAtExit)
            {
                omc.RemoveConnector();
            }
        }
    }
}
