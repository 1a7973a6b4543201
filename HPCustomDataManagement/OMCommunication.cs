/*
 * Connects to an Operations Manager management group, reads the monitored server objects into list
 * view items, and writes edited custom data back through a connector. Connect finds the server
 * name in the registry, opens the management group, gets or creates the connector, then fills
 * sortedList and the form's list view. Filter, find, sort, save, load and sync all depend on that
 * state. Each ListViewItem carries a DataPack in its Tag, so list edits, the property grid, XML
 * files and the sync all act on the same HPServerProperties objects. sortedList keeps every item
 * read, while the list view shows only the current subset.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using Microsoft.EnterpriseManagement;
using Microsoft.EnterpriseManagement.Common;
using Microsoft.EnterpriseManagement.Monitoring;
using Microsoft.EnterpriseManagement.Configuration;
using Microsoft.EnterpriseManagement.ConnectorFramework;

using Microsoft.Win32;

namespace HPCustomDataManagement
{
    /// <summary>
    /// Class to handle communication with Operations Manager.
    /// </summary>
    public class OMCommunication
    {
        /// <summary>
        /// Per-server record kept in ListViewItem.Tag. FilterHPServers sets Active to mark which
        /// items belong to the chosen model, and FindHPServers only shows items whose Active flag
        /// is set.
        /// </summary>
        public class DataPack
        {
            /// <summary>
            /// The most specific class found for the object by ReadHPServerInformation. It gives
            /// the class of the object written during sync, the combobox filter name and the icon
            /// choice.
            /// </summary>
            public MonitoringClass MonitoringClass;
            /// <summary>
            /// Used during sync to walk up to the parent Windows computer that hosts this server.
            /// </summary>
            public MonitoringObject MonitoringObject;
            /// <summary>
            /// The same instance is handed to the property grid, so grid edits change this object
            /// directly and are what Save and Sync later read.
            /// </summary>
            public HPServerProperties Properties;
            public bool Active;

            public DataPack(MonitoringClass mc, MonitoringObject mo, HPServerProperties props)
            {
                this.MonitoringClass = mc;
                this.MonitoringObject = mo;
                this.Properties = props;
                // New packs start active so that they appear under the "All" filter and in
                // searches before any filter is chosen.
                this.Active = true;
            }
        }

        public class OMCommunicationConnectorException : Exception
        {
            public OMCommunicationConnectorException(string message)
                : base(message)
            {
            }
        }

        /// <summary>
        /// Holds the five titles last passed to UpdateNameSet. All five start as empty strings.
        /// </summary>
        public class NameSet
        {
            public NameSet()
            {
            }

            public string Name1 = "";
            public string Name2 = "";
            public string Name3 = "";
            public string Name4 = "";
            public string Name5 = "";
        }

        /// <summary>
        /// Used by ConnectToMOM when it is given an empty server name.
        /// </summary>
        readonly string defaultServerName = "localhost";
        string omcServername = "";
        /// <summary>
        /// The credentials start empty, so the public Connect passes empty strings to the private
        /// overload. ConnectToMOM overwrites them after a successful call.
        /// </summary>
        string omcUsername = "";
        string omcPassword = "";
        /// <summary>
        /// Stays null until the first connection. ConnectToMOM only opens a new group while this is
        /// null or disconnected.
        /// </summary>
        ManagementGroup omcManagementGroup = null;
        HPCustomDataManager omcForm = null;
        NameSet omcNameSet = null;
        /// <summary>
        /// Set on every read to the first class returned for the base server class name.
        /// WriteHPServerInformation looks up the properties it writes on this class, so a read must
        /// come before a sync.
        /// </summary>
        MonitoringClass hpServerClass = null;
        /// <summary>
        /// Set by UpdateNameSet and cleared by SaveToFile. It tracks whether title changes have not
        /// yet been saved to a file.
        /// </summary>
        public bool PropertyChanged = false;
        /// <summary>
        /// Obtained or created by CreateConnector. Every discovery commit in
        /// WriteHPServerInformation goes through it.
        /// </summary>
        MonitoringConnector omcMonitoringConnector = null;
        public bool RemoveConnectorAtExit = false;
        /// <summary>
        /// Every item read, keyed by its display name text. Iterating Values yields the items in
        /// key order, so reads and filters show the list alphabetically.
        /// </summary>
        SortedList<string, ListViewItem> sortedList = new SortedList<string, ListViewItem>();

        /// <summary>
        /// Construction code.
        /// </summary>
        /// <param name="form"></param>
        public OMCommunication(HPCustomDataManager form)
        {
            // pass variables
            omcForm = form;
            // Created here so that UpdateNameSet can always assign to it without a null check.
            omcNameSet = new NameSet();
        }

        /// <summary>
        /// Function to find local Operations Manager server information from Windows Registry.
        /// </summary>
        /// <returns></returns>
        string FindOMServerName()
        {
            // Stays empty if the registry key is missing, which leads to the error dialog below.
            string sdkServer = "";

            // Per-user console settings key, opened read-only. It is null when the console has not
            // been run by the current user.
            RegistryKey sdkKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Microsoft\\Microsoft Operations Manager\\3.0\\User Settings");
            if (sdkKey != null)
            {
                // Falls back to "localhost" when the key exists but has no SDKServiceMachine
                // value.
                sdkServer = (string)sdkKey.GetValue("SDKServiceMachine", "localhost");
            }
            // An empty name means the key was absent or the value was blank. Returning "" tells
            // Connect to stop before any connection attempt.
            if (sdkServer.Length == 0)
            {
                MessageBox.Show("Unable to locate Operations Manager information for current user.\n" +
                    "Please make sure Operations Manager Console has been accessed by\n" +
                    "the current user then try again.\n",
                    "No Operations Manager information found",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return "";
            }
            return sdkServer;
        }

        /// <summary>
        /// Function to create connector object and connect to Operations Manager server.
        /// </summary>
        /// <returns></returns>
        public bool Connect()
        {
            bool result = false;

            // The registry lookup runs on every Connect call, so a Reconnect picks up a changed
            // server setting.
            omcServername = FindOMServerName();
            // Stops without touching the splash screen or the list when no server name is known.
            if (omcServername.Length == 0) return false;

            // The form's splash screen must already exist here. Update forces it to repaint,
            // because no message loop runs during the blocking calls that follow.
            omcForm.Splash.SetStatus("Connecting " + omcServername + " ...");
            omcForm.Splash.Update();

            // On the first call the stored credentials are still empty strings.
            result = Connect(omcServername, omcUsername, omcPassword);

            return result;
        }

        /// <summary>
        /// Function to create connector object and connect to Operations Manager server.
        /// </summary>
        /// <param name="servername">Operations Manager server name</param>
        /// <param name="username">Operations Manager username for logging on</param>
        /// <param name="password">Operations Manager password for logging on</param>
        /// <returns></returns>
        bool Connect(string servername, string username, string password)
        {
            // ConnectToMOM either returns true or throws, so connection failures reach the caller
            // of Connect as exceptions rather than as false.
            if (ConnectToMOM(servername, username, password))
            {
                // The list is refilled before the status text is built, so the count shown
                // reflects the items just read.
                ReadHPServerInformation();
                SetStatusMessage(string.Format("Connected: {0}, {1} entry(ies).", servername, omcForm.ListView.Items.Count));
                // After the first success both controls read "Reconnect". Calling Connect again
                // re-reads all servers into the list.
                omcForm.connectToolStripButton.Text = "Re&connect";
                omcForm.connectToolStripMenuItem.Text = "Re&connect";
                return true;
            }
            return false;
        }

        /// <summary>
        /// Function to connect to Operations Manager server.
        /// </summary>
        /// <param name="servername">Operations Manager server name</param>
        /// <param name="username">Operations Manager username for logging on</param>
        /// <param name="password">Operations Manager password for logging on</param>
        /// <returns></returns>
        bool ConnectToMOM(string servername, string username, string password)
        {
            // connect to the operations manager management group
            try
            {
                // When the group is already connected, the whole block is skipped and the existing
                // connector is kept, so a reconnect only re-reads data.
                if (omcManagementGroup == null || !omcManagementGroup.IsConnected)
                {
                    // An empty name falls back to defaultServerName, which is "localhost".
                    if (servername.Length == 0)
                    {
                        servername = this.defaultServerName;
                    }
                    if (username.Length == 0 && password.Length == 0)
                    {
                        omcManagementGroup = ManagementGroup.Connect(servername);
                    }
                    else
                    {
                        omcManagementGroup = ManagementGroup.Connect(servername);
                    }
                    // Turns a silent failure to connect into an exception, so it takes the same
                    // reporting path as SDK errors.
                    if (omcManagementGroup == null ||
                        omcManagementGroup.IsConnected == false)
                    {
                        throw new Exception("Not connected to server.");
                    }

                    // The connector is fetched or created only when a new group connection has
                    // been opened.
                    CreateConnector();
                }
            }
            catch (Exception ex)
            {
                // The error text is put in the status bar first, then rethrown so that Connect's
                // caller sees the failure.
                SetStatusMessage(ex.Message);
                throw ex;
            }

            // This is also reached when the group was already connected, so the stored values are
            // always replaced with the ones passed in.
            omcServername = servername;
            omcUsername = username;
            omcPassword = password;
            
            return true;
        }

        /// <summary>
        /// Function to update list objects back to Operations Manager server.
        /// </summary>
        /// <returns></returns>
        public bool Sync()
        {
            // create and show syncing status dialog.
            Form form = new Form();
            // A small topmost window with no taskbar entry is shown while writing. Show followed
            // by Update paints it before the blocking write begins.
            form.Text = "Sync status";
            form.TopMost = true;
            form.MinimizeBox = false;
            form.MaximizeBox = false;
            form.ShowIcon = false;
            form.ShowInTaskbar = false;
            form.StartPosition = FormStartPosition.CenterScreen;
            form.Size = new Size(300, 100);
            Label label = new Label();
            label.AutoSize = true;
            label.Text = "Updating data to Operations Manager 2007...";
            label.Location = new Point(10, 10);
            form.Controls.Add(label);
            form.Show();
            form.Update();

            // Returns the number of servers whose discovery data committed successfully. Failures
            // are reported by dialogs inside the call.
            int count = WriteHPServerInformation();

            // close syncing dialog
            form.Close();

            SetStatusMessage(string.Format("Wrote {0} entry(ies) back to Operations Manager.", count));
            // Always returns true, whether or not individual servers failed to write.
            return true;
        }

        /// <summary>
        /// Binds the property grid to the first selected item's properties. Because the grid edits
        /// that object directly, no copy back is needed.
        /// </summary>
        public void SetProperties()
        {
            if (omcForm.ListView.SelectedItems.Count > 0)
            {
                ListViewItem item = omcForm.ListView.SelectedItems[0];
                omcForm.PropertyGrid.SelectedObject = ((DataPack)item.Tag).Properties;
            }
            else
            {
                // Clears the grid when nothing is selected, so no stale server stays editable.
                omcForm.PropertyGrid.SelectedObject = null;
            }
        }

        public void UpdateNameSet(string name1, string name2, string name3, string name4, string name5)
        {
            omcNameSet.Name1 = name1;
            omcNameSet.Name2 = name2;
            omcNameSet.Name3 = name3;
            omcNameSet.Name4 = name4;
            omcNameSet.Name5 = name5;

            // Iterates sortedList rather than the list view, so servers hidden by a filter or
            // search also get the new titles.
            foreach (ListViewItem item in sortedList.Values)
            {
                ((DataPack)item.Tag).Properties.CustomData1Title = name1;
                ((DataPack)item.Tag).Properties.CustomData2Title = name2;
                ((DataPack)item.Tag).Properties.CustomData3Title = name3;
                ((DataPack)item.Tag).Properties.CustomData4Title = name4;
                ((DataPack)item.Tag).Properties.CustomData5Title = name5;
            }

            // Marks unsaved changes. Only SaveToFile clears the flag again.
            PropertyChanged = true;
        }

        public bool SaveToFile(string fileName)
        {
            try
            {
                // save to XML file
                XmlSerializer serializer = new XmlSerializer(typeof(HPServerPropertiesList));
                // StreamWriter creates the file or overwrites an existing one.
                using (TextWriter textWriter = new StreamWriter(fileName))
                {
                    HPServerPropertiesList hPServerPropertiesList = new HPServerPropertiesList();
                    // The array is sized to all items read, so filtered-out servers are saved as
                    // well.
                    hPServerPropertiesList.HPServerList = new HPServerProperties[sortedList.Values.Count];

                    int serverCount = 0;
                    // Items are written in sortedList key order, which is alphabetical by display
                    // name.
                    foreach (ListViewItem item in sortedList.Values)
                    {
                        hPServerPropertiesList.HPServerList[serverCount++] = ((DataPack)item.Tag).Properties;
                    }
                    serializer.Serialize(textWriter, hPServerPropertiesList);
                    textWriter.Close();

                    SetStatusMessage(string.Format("Saved {0} entry(ies) to '{1}' file.", serverCount, fileName));
                    // Cleared only after Serialize and Close both succeed.
                    PropertyChanged = false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to save file.\n" + ex.Message,
                    "Save File Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Any failure, from opening the file through serializing it, shows the message box
                // and returns false.
                return false;
            }
            return true;
        }

        public bool LoadFromFile(string fileName)
        {
            HPServerPropertiesList hPServerPropertiesList;
            int count = 0;
            FileStream fileStream = null;
            try
            {
                // load from XML file
                XmlSerializer serializer = new XmlSerializer(typeof(HPServerPropertiesList));
                // The file is opened read-only and does not have to be one written by SaveToFile.
                fileStream = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                XmlReaderSettings settings = new XmlReaderSettings();
                // DTDs are rejected and no resolver is set, so no external resources are fetched.
                // A file with a DTD makes Deserialize throw and lands in the catch below.
                settings.DtdProcessing = DtdProcessing.Prohibit;
                settings.XmlResolver = null;
                using (XmlReader reader = XmlReader.Create(fileStream, settings))
                {
                    hPServerPropertiesList = (HPServerPropertiesList)serializer.Deserialize(reader);
                }
                fileStream.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to load data from XML file. The XML file is not formatted correctly.\n" +
                    "Files saved within Microsoft Excel, should be saved with 'XML Data' format\n" +
                    "selected.\n" + ex.Message,
                    "XML File Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                SetStatusMessage(string.Format("Failed to load from XML file [{0}]!", fileName));
                // On failure the stream is closed here; on success it was closed at the end of the
                // try block.
                if (fileStream != null) fileStream.Close();
                return false;
            }

            try
            {
                // Custom data is merged into the servers already read. Entries that match no
                // listed server are silently ignored.
                foreach (HPServerProperties properties in hPServerPropertiesList.HPServerList)
                {
                    // Only items currently in the list view are searched, so servers hidden by a
                    // filter or search are not updated from the file.
                    foreach (ListViewItem item in omcForm.ListView.Items)
                    {
                        HPServerProperties props = ((DataPack)item.Tag).Properties;

                        // find the item with the same key fields
                        if (properties.NetworkName == props.NetworkName && properties.SerialNumber == props.SerialNumber)
                        {
                            // Titles are copied along with values, so a loaded file overrides
                            // titles set earlier through UpdateNameSet.
                            props.CustomData1Title = properties.CustomData1Title;
                            props.CustomData1Value = properties.CustomData1Value;
                            props.CustomData2Title = properties.CustomData2Title;
                            props.CustomData2Value = properties.CustomData2Value;
                            props.CustomData3Title = properties.CustomData3Title;
                            props.CustomData3Value = properties.CustomData3Value;
                            props.CustomData4Title = properties.CustomData4Title;
                            props.CustomData4Value = properties.CustomData4Value;
                            props.CustomData5Title = properties.CustomData5Title;
                            props.CustomData5Value = properties.CustomData5Value;
                            count++;
                            // Only the first matching list item is updated, and count is the
                            // number of file entries that found a match.
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to update custom data from XML file.\n" + ex.Message,
                    "XML File Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                SetStatusMessage(string.Format("Failed to update custom data from XML file [{0}]!", fileName));
                return false;
            }

            // The reported count is the number of servers updated, not the number of entries in
            // the file.
            SetStatusMessage(string.Format("Loaded from XML file [{0}]. {1} entry(ies).", fileName, count));
            return true;
        }

        /// <summary>
        /// Function to get IXVEVO Server properties.
        /// </summary>
        /// <param name="mo"></param>
        /// <returns></returns>
        HPServerProperties GetProperties(MonitoringObject mo)
        {
            HPServerProperties props = new HPServerProperties();

            // read in every property
            // The display name comes from the object itself, not from its property list.
            props.DisplayName = mo.DisplayName;

            // walk through the list of properties for this class.
            foreach (MonitoringClassProperty mcp in
                mo.GetMonitoringProperties())
            {
                // A null value becomes an empty string, so every assigned field is non-null text.
                object propertyValue = mo.GetMonitoringPropertyValue(mcp);
                string valueInString = "";
                if (propertyValue != null)
                    valueInString = propertyValue.ToString();
                // Only the names listed below are copied; other properties are ignored. Fields
                // whose property the object lacks keep whatever HPServerProperties sets by
                // default.
                switch (mcp.Name)
                {
                    case "InsightLightsOut":
                        props.InsightLightsOut = valueInString;
                        break;
                    case "ManagementProcessorURL":
                        props.ManagementProcessorURL = valueInString;
                        break;
                    case "ManagementVersion":
                        props.ManagementVersion = valueInString;
                        break;
                    case "Manufacturer":
                        props.Manufacturer = valueInString;
                        break;
                    case "Model":
                        props.Model = valueInString;
                        break;
                    case "NetworkName":
                        props.NetworkName = valueInString;
                        break;
                    case "PhysicalMemory":
                        props.PhysicalMemory = valueInString;
                        break;
                    case "SerialNumber":
                        props.SerialNumber = valueInString;
                        break;
                    case "SystemFirmware":
                        props.SystemFirmware = valueInString;
                        break;
                    case "SystemType":
                        props.SystemType = valueInString;
                        break;
                    case "TotalDisk":
                        props.TotalDisk = valueInString;
                        break;
                    case "CustomData1Title":
                        props.CustomData1Title = valueInString;
                        break;
                    case "CustomData1Value":
                        props.CustomData1Value = valueInString;
                        break;
                    case "CustomData2Title":
                        props.CustomData2Title = valueInString;
                        break;
                    case "CustomData2Value":
                        props.CustomData2Value = valueInString;
                        break;
                    case "CustomData3Title":
                        props.CustomData3Title = valueInString;
                        break;
                    case "CustomData3Value":
                        props.CustomData3Value = valueInString;
                        break;
                    case "CustomData4Title":
                        props.CustomData4Title = valueInString;
                        break;
                    case "CustomData4Value":
                        props.CustomData4Value = valueInString;
                        break;
                    case "CustomData5Title":
                        props.CustomData5Title = valueInString;
                        break;
                    case "CustomData5Value":
                        props.CustomData5Value = valueInString;
                        break;
                }
            }

            return props;
        }

        /// <summary>
        /// Function for creating IXVEVO server items.
        /// </summary>
        /// <returns></returns>
        int WriteHPServerInformation()
        {
            int count = 0;

            try
            {
                // The group and the connector are both reconnected before writing, and the
                // connector is rebound to the refreshed group.
                omcManagementGroup.Reconnect();
                omcMonitoringConnector.Reconnect(omcManagementGroup);

                // Only items shown in the list view are written, so servers hidden by the filter
                // or a search are skipped.
                foreach (ListViewItem item in omcForm.ListView.Items) {
                    // A new object of the item's specific class is built, and the discovery data
                    // submitted for it carries only the properties set below.
                    CustomMonitoringObject myObject =
                        new CustomMonitoringObject(
                        ((DataPack)item.Tag).MonitoringClass);
                    // Set network name and custom data properties
                    HPServerProperties prop = ((DataPack)item.Tag).Properties;
                    // Reflection copies NetworkName and every property whose name contains
                    // "CustomData". For example, CustomData3Value matches and Model does not. This
                    // covers all five title and value pairs.
                    foreach (System.Reflection.PropertyInfo info
                        in prop.GetType().GetProperties())
                    {
                        if (info.Name == "NetworkName" ||
                            info.Name.Contains("CustomData"))
                        {
                            // The property is looked up on the base class stored by
                            // ReadHPServerInformation, so that read must already have run.
                            MonitoringClassProperty mcp =
                                hpServerClass.GetMonitoringProperty(info.Name);
                            myObject.SetMonitoringPropertyValue(
                                mcp,
                                info.GetValue(prop, null));
                        }
                    }

                    // Searches the parents for one that is a Windows computer; if several match,
                    // the last one wins. If none match, agentMon stays null, the PrincipalName
                    // lookup throws, and the outer catch ends the sync.
                    MonitoringObject agentMon = null;
                    foreach (MonitoringObject parentObject in
                        ((DataPack)item.Tag).MonitoringObject.
                        GetParentMonitoringObjects())
                    {
                        foreach (MonitoringClass parentClass in
                            parentObject.GetMonitoringClasses())
                        {
                            if (parentClass.Name ==
                                "Microsoft.Windows.Computer")
                                agentMon = parentObject;
                        }
                    }
                    MonitoringClass seedClass =
                        this.omcManagementGroup.
                        GetMonitoringClass(
                        SystemMonitoringClass.AgentManagedComputer);
                    CustomMonitoringObject seedObject =
                        new CustomMonitoringObject(seedClass);
                    seedObject.SetMonitoringPropertyValue(
                        seedClass.GetMonitoringProperty(
                        "PrincipalName"),
                        agentMon.GetMonitoringPropertyValue(
                        seedClass.GetMonitoringProperty(
                        "PrincipalName")));
                    // The same PrincipalName value is also set on the server object, so it carries
                    // the key of the computer that is the relationship source.
                    myObject.SetMonitoringPropertyValue(
                        seedClass.GetMonitoringProperty(
                        "PrincipalName"),
                        agentMon.GetMonitoringPropertyValue(
                        seedClass.GetMonitoringProperty(
                        "PrincipalName")));

                    MonitoringRelationshipClass relationshipClass = null;
                    string relationshipClassName = "";
                    // The hosting relationship is chosen by a substring of the class's text form.
                    // A class matching neither substring throws, which the outer catch turns into
                    // the end of the whole sync.
                    if (myObject.MonitoringClass.ToString().Contains("ProLiant"))
                    {
                        relationshipClassName = 
                            "MellaDor.Servers.ProLiant.WindowsComputerHostsHPProLiantServer";
                    }
                    else if (myObject.MonitoringClass.ToString().Contains("Integrity"))
                    {
                        relationshipClassName =
                            "MellaDor.Servers.Integrity.WindowsComputerHostsHPIntegrityServer";
                    }
                    else
                    {
                        throw new Exception("Not supported IXVEVO Server class.");
                    }
                    ReadOnlyCollection<MonitoringRelationshipClass> relationshipClasses =
                        this.omcManagementGroup.GetMonitoringRelationshipClasses(
                        relationshipClassName);
                    // Only the first relationship class returned for the name is used.
                    foreach (MonitoringRelationshipClass mrc in relationshipClasses)
                    {
                        relationshipClass = mrc;
                        break;
                    }

                    CustomMonitoringRelationshipObject relationshipObject;
                    relationshipObject = new CustomMonitoringRelationshipObject(relationshipClass);
                    relationshipObject.SetSource(seedObject);
                    relationshipObject.SetTarget(myObject);

                    // Each server is committed separately, so a failure on one does not undo the
                    // commits already made for earlier servers.
                    IncrementalMonitoringDiscoveryData discoveryData;
                    discoveryData =
                        new IncrementalMonitoringDiscoveryData();
                    discoveryData.Add(myObject);
                    discoveryData.Add(relationshipObject);
                    try
                    {
                        // Commit the discovery data to Operations Manager
                        discoveryData.Commit(this.omcMonitoringConnector);
                        count++;
                    }
                    catch (Exception ex2)
                    {
                        // Answering No stops the loop and returns the servers written so far.
                        // Answering Yes skips this server and continues with the next.
                        if ((DialogResult.No ==
                            MessageBox.Show("A Data update to the Operations Manager database has failed. (" +
                            prop.DisplayName + ")\nDo you want to continue updating other server data?\n" +
                            "[Error Message: " + ex2.Message + "]",
                            "Failed to Update",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning)))
                            return count;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any other error, including a failed reconnect, ends the loop. The count returned
                // still includes the servers already committed.
                MessageBox.Show("A Data update to the Operations Manager database has failed.\n" +
                    "Please save the updated data to an XML file. After saving your\n" +
                    "data, restart CDM, open the saved XML file and update the data\n" +
                    "again.\n\n" +
                    "Error Message: " + ex.Message,
                    "Failed to Update",
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
                return count;
            }
            return count;
        }

        /// <summary>
        /// Function for reading IXVEVO server information.
        /// </summary>
        private void ReadHPServerInformation()
        {
            try
            {
                MonitoringClass familyClass = null;
                // Clears the list, selection, sortedList and combobox, then resets the filter to
                // "All". Without this a reconnect would add duplicate items, and sortedList would
                // throw on the repeated keys.
                omcForm.ListView.Items.Clear();
                omcForm.ListView.SelectedItems.Clear();
                omcForm.ListView.SelectedIndices.Clear();
                sortedList.Clear();
                omcForm.listViewComboBox.Items.Clear();
                omcForm.listViewComboBox.Items.Add("All");
                omcForm.listViewComboBox.Text = "All";

                // The session and the connector are refreshed before querying, as in the write
                // path.
                omcManagementGroup.Reconnect();
                omcMonitoringConnector.Reconnect(omcManagementGroup);

                ReadOnlyCollection<MonitoringClass> myHPServerClasses;
                // The first class returned is kept as the base class whose properties the sync
                // writes.
                myHPServerClasses = this.omcManagementGroup.GetMonitoringClasses("MellaDor.Servers.HPServer");
                foreach (MonitoringClass mc in myHPServerClasses)
                {
                    hpServerClass = mc;
                    break;
                }

                // Each of the two server families is read in its own try block with an empty
                // catch. An error abandons the rest of that family but still lets the other family
                // load.
                try
                {
                    myHPServerClasses =
                        this.omcManagementGroup.GetMonitoringClasses(
                        "MellaDor.Servers.ProLiant.HPProLiantServer");
                    foreach (MonitoringClass mc in myHPServerClasses)
                    {
                        familyClass = mc;
                        break;
                    }

                    ReadOnlyCollection<MonitoringObject> monitoringObjectCollection =
                        this.omcManagementGroup.GetMonitoringObjects(familyClass);
                    foreach (MonitoringObject mo in monitoringObjectCollection)
                    {
                        // Picks the first class of the object that is neither the base class nor
                        // the family class, which is the most specific model class. If there is
                        // none, the family class is kept.
                        MonitoringClass subCl = familyClass;
                        foreach (MonitoringClass mcC in mo.GetMonitoringClasses())
                        {
                            if (mcC.Name != "MellaDor.Servers.HPServer" &&
                                mcC.Name != "MellaDor.Servers.ProLiant.HPProLiantServer")
                            {
                                subCl = mcC;
                                break;
                            }
                        }

                        // Each distinct class display name is added once. FilterHPServers compares
                        // the combobox selection against these same names.
                        if (!omcForm.listViewComboBox.Items.Contains(subCl.DisplayName))
                        {
                            omcForm.listViewComboBox.Items.Add(subCl.DisplayName);
                        }

                        DataPack item = new DataPack(subCl, mo, this.GetProperties(mo));
                        // The columns are display name and model. The image index given here is
                        // replaced by GetIconIndex once all items are read.
                        ListViewItem lvi = new ListViewItem(new string[2] { item.Properties.DisplayName, item.Properties.Model }, 0);
                        lvi.Tag = item;

                        omcForm.Splash.SetStatus("Reading " + lvi.Text + " ...");
                        omcForm.Splash.Update();

                        // Keys are display names and must be unique. A duplicate makes Add throw,
                        // and the empty catch then ends the reading of this family.
                        this.sortedList.Add(lvi.Text, lvi);
                    }
                }
                catch (Exception)
                {
                }

                try
                {
                    myHPServerClasses =
                        this.omcManagementGroup.GetMonitoringClasses(
                        "MellaDor.Servers.Integrity.HPIntegrityServer");
                    foreach (MonitoringClass mc in myHPServerClasses)
                    {
                        familyClass = mc;
                        break;
                    }

                    ReadOnlyCollection<MonitoringObject> monitoringObjectCollection =
                        this.omcManagementGroup.GetMonitoringObjects(familyClass);
                    foreach (MonitoringObject mo in monitoringObjectCollection)
                    {
                        MonitoringClass subCl = familyClass;
                        // This loop excludes only the base class, so subCl can be the family class
                        // itself if that class is listed first.
                        foreach (MonitoringClass mcC in mo.GetMonitoringClasses())
                        {
                            if (mcC.Name != "MellaDor.Servers.HPServer")
                            {
                                subCl = mcC;
                                break;
                            }
                        }

                        if (!omcForm.listViewComboBox.Items.Contains(subCl.DisplayName))
                        {
                            omcForm.listViewComboBox.Items.Add(subCl.DisplayName);
                        }

                        DataPack item = new DataPack(subCl, mo, this.GetProperties(mo));
                        ListViewItem lvi = new ListViewItem(new string[2] { item.Properties.DisplayName, item.Properties.Model }, 0);
                        lvi.Tag = item;

                        omcForm.Splash.SetStatus("Reading " + lvi.Text + " ...");
                        omcForm.Splash.Update();

                        this.sortedList.Add(lvi.Text, lvi);
                    }
                }
                catch (Exception)
                {
                }

                // Items enter the list view in key order, each with its icon set from its class
                // name.
                foreach (ListViewItem li in sortedList.Values)
                {
                    li.ImageIndex = GetIconIndex(li);
                    omcForm.ListView.Items.Add(li);
                }
            }
            catch (Exception ex)
            {
                // The error is shown in the status bar, then rethrown to Connect's caller.
                SetStatusMessage(string.Format("Export - {0}", ex.Message));
                throw ex;
            }
        }

        /// <summary>
        /// Function for getting index of icon resource for list view item.
        /// </summary>
        /// <param name="item"></param>
        /// <returns>index</returns>
        int GetIconIndex(ListViewItem item)
        {
            // Index 0 covers both a match on the first family substring and a class name that
            // matches neither substring. Only the second family gets 1.
            int index = 0;

            if (((DataPack)item.Tag).MonitoringClass.Name.Contains("ProLiant"))
            {
                index = 0;
            }
            else if (((DataPack)item.Tag).MonitoringClass.Name.Contains("Integrity"))
            {
                index = 1;
            }

            return index;
        }

        /// <summary>
        /// Function for filtering hp servers by combobox selection.
        /// </summary>
        /// <returns>count</returns>
        public int FilterHPServers()
        {
            int count = 0;

            // The view is rebuilt from sortedList, so items come back in display name order and
            // any earlier sort is lost.
            omcForm.ListView.Items.Clear();
            // With "All" selected, every item is shown and marked active, which undoes any earlier
            // model filter.
            if (omcForm.listViewComboBox.SelectedItem.ToString() == "All")
            {
                foreach (ListViewItem item in sortedList.Values)
                {
                    item.ImageIndex = GetIconIndex(item);
                    omcForm.ListView.Items.Add(item);
                    ((DataPack)item.Tag).Active = true;
                    count++;
                }
            }
            else
            {
                foreach (ListViewItem item in sortedList.Values)
                {
                    // An item is kept when its class display name equals the selection.
                    // Non-matching items are marked inactive so that later searches skip them too.
                    if (omcForm.listViewComboBox.SelectedItem.ToString() ==
                        ((DataPack)item.Tag).MonitoringClass.DisplayName)
                    {
                        item.ImageIndex = GetIconIndex(item);
                        omcForm.ListView.Items.Add(item);
                        ((DataPack)item.Tag).Active = true;
                        count++;
                    }
                    else
                    {
                        ((DataPack)item.Tag).Active = false;
                    }
                }
            }

            SetStatusMessage(string.Format("Select Server Model, showing {0} entry(ies).", count));
            return count;
        }

        /// <summary>
        /// Function for finding hp servers with filtered string.
        /// </summary>
        /// <param name="filter"></param>
        /// <returns>count</returns>
        public int FindHPServers(string filter, string type)
        {
            int count = 0;

            // Searches always start from sortedList, not from the current view, so a new search
            // replaces the previous one instead of narrowing it.
            omcForm.ListView.Items.Clear();
            // An empty filter clears the search and shows all items that the model filter left
            // active.
            if (filter.Length == 0)
            {
                foreach (ListViewItem item in sortedList.Values)
                {
                    if (((DataPack)item.Tag).Active)
                    {
                        item.ImageIndex = GetIconIndex(item);
                        omcForm.ListView.Items.Add(item);
                        count++;
                    }
                }
                SetStatusMessage(string.Format("Clear Look for String, showing {0} entry(ies).", count));
            }
            else
            {
                // The type must be exactly "Display Name" or "Model Name". Any other value leaves
                // the list empty and reports zero.
                if (type == "Display Name")
                {
                    foreach (ListViewItem item in sortedList.Values)
                    {
                        // The match is case-insensitive because both sides are lowercased. For
                        // example, filter "srv" matches the display name "Web-SRV-01".
                        if (((DataPack)item.Tag).Properties.DisplayName.ToLower().
                            Contains(filter.ToLower()) &&
                            ((DataPack)item.Tag).Active)
                        {
                            item.ImageIndex = GetIconIndex(item);
                            omcForm.ListView.Items.Add(item);
                            count++;
                        }
                    }
                }
                else if (type == "Model Name")
                {
                    foreach (ListViewItem item in sortedList.Values)
                    {
                        if (((DataPack)item.Tag).Properties.Model.ToLower().
                            Contains(filter.ToLower()) &&
                            ((DataPack)item.Tag).Active)
                        {
                            item.ImageIndex = GetIconIndex(item);
                            omcForm.ListView.Items.Add(item);
                            count++;
                        }
                    }
                }
                SetStatusMessage(string.Format("Found {0} entry(ies).", count));
            }
            return count;
        }

        /// <summary>
        /// Function for sorting of listview items.
        /// </summary>
        /// <param name="column"></param>
        /// <param name="direction"></param>
        public void SortHPServers(int column, bool direction)
        {
            // Only the items currently visible are copied and sorted, so the filter and search
            // results are preserved.
            List<ListViewItem> itemsClone = new List<ListViewItem>();
            foreach (ListViewItem item in omcForm.ListView.Items)
            {
                itemsClone.Add(item);
            }

            // Column 0 sorts by display name and column 1 by model. Any other column leaves the
            // current order unchanged.
            if (column == 0)
            {
                // When direction is true, CompareTo gives increasing order; when false, the result
                // is negated. For example, "b" and "a" become a, b for true and b, a for false.
                if (direction)
                    itemsClone.Sort(delegate(ListViewItem x, ListViewItem y)
                    {
                        return ((DataPack)x.Tag).Properties.DisplayName.
                        CompareTo(((DataPack)y.Tag).Properties.DisplayName);
                    });
                else
                    itemsClone.Sort(delegate(ListViewItem x, ListViewItem y)
                    {
                        return -(((DataPack)x.Tag).Properties.DisplayName.
                        CompareTo(((DataPack)y.Tag).Properties.DisplayName));
                    });
            }

            if (column == 1)
            {
                if (direction)
                    itemsClone.Sort(delegate(ListViewItem x, ListViewItem y)
                    {
                        return ((DataPack)x.Tag).Properties.Model.
                        CompareTo(((DataPack)y.Tag).Properties.Model);
                    });
                else
                    itemsClone.Sort(delegate(ListViewItem x, ListViewItem y)
                    {
                        return -(((DataPack)x.Tag).Properties.Model.
                        CompareTo(((DataPack)y.Tag).Properties.Model));
                    });
            }

            // The view is rebuilt in the sorted order, and icons are reset along the way.
            omcForm.ListView.Items.Clear();
            foreach (ListViewItem item in itemsClone)
            {
                item.ImageIndex = GetIconIndex(item);
                omcForm.ListView.Items.Add(item);
            }
            SetStatusMessage(string.Format("Sorted column({0}) {1}.", column, direction ? "Ascending" : "Descending"));
        }

        void SetStatusMessage(string message)
        {
            // Every status message gets the "Status: " prefix before it is shown.
            omcForm.MainToolStripStatusLabel.Text = "Status: " + message;
        }

        void CreateConnector()
        {
            ConnectorFrameworkAdministration cfa;
            // A fixed id means every run finds the same connector in the management group instead
            // of creating a new one.
            Guid myConnectorId = new Guid("BBB9250F-3B8B-465f-A1D8-689145FCD215");

            cfa = omcManagementGroup.GetConnectorFrameworkAdministration();
            try
            {
                // When no connector with this id exists, GetMonitoringConnector throws
                // ObjectNotFoundException, which leads to creating one.
                omcMonitoringConnector = cfa.GetMonitoringConnector(myConnectorId);
            }
            catch (ObjectNotFoundException)
            {
                ConnectorInfo myConnectorInfo = new ConnectorInfo();
                myConnectorInfo.Description = "Custom Data Manager Connector by MellaDor Server Managment Packs";
                myConnectorInfo.DisplayName = "IXVEVO Custom Data Manager Connector";
                myConnectorInfo.Name = "IXVEVO Custom Data Manager Connector";

                omcForm.Splash.SetStatus("Creating connector on " + omcServername + " ...");
                omcForm.Splash.Update();
                // try to setup the connector
                omcMonitoringConnector = cfa.Setup(myConnectorInfo, myConnectorId);
            }
            // The connector is initialized whether it was just created or already existed, before
            // any discovery data is committed through it.
            if (omcMonitoringConnector.Initialized == false)
            {
                omcMonitoringConnector.Initialize();
            }
        }

        public void RemoveConnector()
        {
            // Does nothing if no connection was ever made.
            if (omcManagementGroup != null)
            {
                // Refreshes the group and the connector before removing the connector.
                omcManagementGroup.Reconnect();
                omcMonitoringConnector.Reconnect(omcManagementGroup);
                ConnectorFrameworkAdministration cfa = omcManagementGroup.GetConnectorFrameworkAdministration();
                // The connector is uninitialized before Cleanup removes it. The next connection
                // then recreates it through Setup.
                omcMonitoringConnector.Uninitialize();
                cfa.Cleanup(omcMonitoringConnector);
            }
        }
    }
}
