/*
 * Each test drives OMCommunication against a real main window that xUnit creates new for every
 * test and disposes afterwards, then reads the list view, the model combo box and the status text.
 * The management group data lives in static fields for the whole run, so connectors removed and
 * values synced by one test stay in place for the tests that follow. Parallel runs are turned off
 * for the assembly because the tool folder and Mono's registry are shared as well.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using HPCustomDataManagement;
using Xunit;

// The programs share the stand-in management group, Mono's registry and the tool folder.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The custom data manager's jobs, run by OMCommunication joined to a real main window over the
    /// stand-in management group's data.
    /// </summary>
    public class CustomDataManagerTests : IDisposable
    {
        readonly HPCustomDataManager form = new HPCustomDataManager();
        readonly OMCommunication omc;

        public CustomDataManagerTests()
        {
            omc = new OMCommunication(form);
        }

        public void Dispose()
        {
            form.Dispose();
        }

        static string[] Column(HPCustomDataManager window, int column)
        {
            // Gives the text of one column for the items in the order they are shown, so the
            // filters and sorts can be checked by their result.
            return window.ListView.Items.Cast<ListViewItem>().Select(i => i.SubItems[column].Text).ToArray();
        }

        static HPServerProperties Properties(HPCustomDataManager window, string displayName)
        {
            // First throws if no shown item has this display name, which makes a test fail when a
            // server is hidden or missing.
            ListViewItem item = window.ListView.Items.Cast<ListViewItem>().First(i => i.Text == displayName);
            // Each item's Tag carries the DataPack behind the row, so tests reach the server's
            // editable custom data through it.
            return ((OMCommunication.DataPack)item.Tag).Properties;
        }

        string Status
        {
            get { return form.MainToolStripStatusLabel.Text; }
        }

        [Fact]
        public void ConnectButtonListsServersByDisplayNameWithTheirModels()
        {
            form.connectToolStripButton.PerformClick();

            Assert.Equal(new[] { "BLADE07", "ERP01", "SQL01", "WEB01", "WEB02" }, Column(form, 0));
            Assert.Equal(new[] { "ProLiant BL460c G1", "Integrity rx6600", "Integrity rx2660", "ProLiant DL380 G5", "ProLiant DL380 G5" }, Column(form, 1));
            // Image 0 marks ProLiant servers and image 1 marks Integrity servers.
            Assert.Equal(new[] { 0, 1, 1, 0, 0 }, form.ListView.Items.Cast<ListViewItem>().Select(i => i.ImageIndex));
            // The filter lists model families without their generation suffix, so "ProLiant DL380
            // G5" falls under "ProLiant DL380".
            Assert.Equal(new object[] { "All", "ProLiant DL380", "ProLiant BL460c", "Integrity rx2660", "Integrity rx6600" }, form.listViewComboBox.Items.Cast<object>());
            Assert.Equal("Status: Connected: localhost, 5 entry(ies).", Status);
            Assert.Equal("Re&connect", form.connectToolStripMenuItem.Text);
            Assert.Equal("Rack 4", Properties(form, "WEB01").CustomData1Value);
        }

        [Fact]
        public void ChoosingAModelShowsOnlyItsServers()
        {
            form.connectToolStripButton.PerformClick();

            form.listViewComboBox.SelectedItem = "ProLiant DL380";

            Assert.Equal(new[] { "WEB01", "WEB02" }, Column(form, 0));
            Assert.Equal("Status: Select Server Model, showing 2 entry(ies).", Status);
        }

        [Fact]
        public void FindLooksInTheModelFilterByDisplayNameOrModel()
        {
            omc.Connect();

            // The match ignores case: "web" finds WEB01 and WEB02, and "INTEGRITY" finds ERP01 and
            // SQL01 by their model.
            Assert.Equal(2, omc.FindHPServers("web", "Display Name"));
            Assert.Equal(new[] { "WEB01", "WEB02" }, Column(form, 0));
            Assert.Equal(2, omc.FindHPServers("INTEGRITY", "Model Name"));
            Assert.Equal(new[] { "ERP01", "SQL01" }, Column(form, 0));
            Assert.Equal("Status: Found 2 entry(ies).", Status);

            form.listViewComboBox.SelectedItem = "ProLiant DL380";
            omc.FilterHPServers();
            // A search stays within the chosen model, so SQL01 is not found while only DL380
            // servers are shown; an empty string clears the search and shows both DL380 servers
            // again.
            Assert.Equal(0, omc.FindHPServers("sql", "Display Name"));
            Assert.Equal(2, omc.FindHPServers("", "Display Name"));
            Assert.Equal(new[] { "WEB01", "WEB02" }, Column(form, 0));
            Assert.Equal("Status: Clear Look for String, showing 2 entry(ies).", Status);
        }

        [Fact]
        public void SortOrdersTheShownServersBothWays()
        {
            omc.Connect();

            omc.SortHPServers(0, false);
            Assert.Equal(new[] { "WEB02", "WEB01", "SQL01", "ERP01", "BLADE07" }, Column(form, 0));
            Assert.Equal("Status: Sorted column(0) Descending.", Status);

            // Ascending sort on the model column; the two identical DL380 entries sit side by side
            // at the end.
            omc.SortHPServers(1, true);
            Assert.Equal(new[] { "Integrity rx2660", "Integrity rx6600", "ProLiant BL460c G1", "ProLiant DL380 G5", "ProLiant DL380 G5" }, Column(form, 1));
            Assert.Equal("Status: Sorted column(1) Ascending.", Status);
        }

        [Fact]
        public void TitlesReachEveryServerHiddenOnesIncluded()
        {
            omc.Connect();
            form.listViewComboBox.SelectedItem = "Integrity rx2660";
            omc.FilterHPServers();

            // The titles are set while only the rx2660 server is shown, and then checked on every
            // server, hidden ones included.
            omc.UpdateNameSet("Location", "Owner", "Contract", "Rack", "Notes");

            Assert.True(omc.PropertyChanged);
            form.listViewComboBox.SelectedItem = "All";
            omc.FilterHPServers();
            foreach (ListViewItem item in form.ListView.Items)
            {
                HPServerProperties properties = ((OMCommunication.DataPack)item.Tag).Properties;
                Assert.Equal("Location", properties.CustomData1Title);
                Assert.Equal("Notes", properties.CustomData5Title);
            }
        }

        [Fact]
        public void SavedCustomDataLoadsIntoAnotherConnectionForTheSameServersOnly()
        {
            string fileName = Path.GetTempFileName();
            omc.Connect();
            omc.UpdateNameSet("Location", "Owner", "", "", "");
            Properties(form, "WEB02").CustomData2Value = "Team A";
            Properties(form, "SQL01").CustomData2Value = "Team B";

            Assert.True(omc.SaveToFile(fileName));
            // Saving clears the changed flag.
            Assert.False(omc.PropertyChanged);
            // SQL01 in the file now has another serial number, so it is not the same server.
            File.WriteAllText(fileName, File.ReadAllText(fileName).Replace("SGH47201RT", "SGH00000XX"));

            using (HPCustomDataManager other = new HPCustomDataManager())
            {
                OMCommunication otherOmc = new OMCommunication(other);
                otherOmc.Connect();
                // The loaded count is 4 because SQL01's changed serial no longer matches, so only
                // the other four of the five servers take values from the file.
                Assert.True(otherOmc.LoadFromFile(fileName));

                Assert.Equal("Owner", Properties(other, "WEB02").CustomData2Title);
                Assert.Equal("Team A", Properties(other, "WEB02").CustomData2Value);
                // SQL01 must not receive the value saved for it, because its serial in the file no
                // longer matches.
                Assert.NotEqual("Team B", Properties(other, "SQL01").CustomData2Value);
                Assert.Equal(string.Format("Status: Loaded from XML file [{0}]. 4 entry(ies).", fileName), other.MainToolStripStatusLabel.Text);
            }
            File.Delete(fileName);
        }

        [Fact]
        public void SyncWritesCustomDataThatAReconnectReadsBack()
        {
            omc.Connect();
            Properties(form, "ERP01").CustomData3Value = "Cabinet 12";

            Assert.True(omc.Sync());
            Assert.Equal("Status: Wrote 5 entry(ies) back to Operations Manager.", Status);

            // A second Connect reads the group again, and the synced value comes back alongside
            // WEB01's value from the group data.
            omc.Connect();
            Assert.Equal("Cabinet 12", Properties(form, "ERP01").CustomData3Value);
            Assert.Equal("Rack 4", Properties(form, "WEB01").CustomData1Value);
        }

        [Fact]
        public void ARemovedConnectorIsSetUpAgainOnTheNextConnection()
        {
            omc.Connect();
            // Removing the connector drops it from the group's shared connector table, so the next
            // connection has to set one up before it can sync.
            omc.RemoveConnector();

            using (HPCustomDataManager other = new HPCustomDataManager())
            {
                OMCommunication otherOmc = new OMCommunication(other);
                otherOmc.Connect();
                otherOmc.Sync();
                Assert.Equal("Status: Wrote 5 entry(ies) back to Operations Manager.", other.MainToolStripStatusLabel.Text);
            }
        }
    }
}
