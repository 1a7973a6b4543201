/*
 * Defines the records behind the custom-data editor: a root wrapper holding an array of per-server
 * records made of plain string properties. A property grid reads each record's Category,
 * Description and ReadOnly attributes to group the entries, keeping the discovered fields locked
 * and the ten custom title/value fields editable. XmlSerializer uses the same public getters and
 * setters, writing each non-null property as an element on save and setting it back on load,
 * including fields the grid shows as read-only.
 */
using System;
using System.Xml.Serialization;
using System.ComponentModel;

namespace HPCustomDataManagement
{

    /// <summary>
    /// XmlSerializer names the root element HPServerPropertiesList in the given namespace, and
    /// IsNullable false means a null root is not written as an xsi:nil element. A file whose root
    /// name or namespace differs fails to load, so both strings must stay fixed for saved files to
    /// keep reading.
    /// </summary>
    [XmlRoot("HPServerPropertiesList", IsNullable=false, Namespace="http://www.hp.com/MOM/HPCustomDataManagementTool")]
    public class HPServerPropertiesList
    {
        /// <summary>
        /// This is a public field rather than a property, and XmlSerializer still writes it, as an
        /// HPServerList element holding one HPServerProperties element per record. A null array
        /// leaves the element out and the field stays null after loading, so code that loads a file
        /// must handle null here.
        /// </summary>
        public HPServerProperties[] HPServerList;
    }


    /// <summary>
    /// The property grid selects DisplayName first when a record is shown. The class relies on its
    /// implicit public parameterless constructor, which XmlSerializer needs to create records on
    /// load.
    /// </summary>
    [DefaultProperty("DisplayName")]
    public class HPServerProperties
    {
        /// <summary>
        /// Each property wraps a private field with no checks, so every value starts as null and
        /// may hold any text. XmlSerializer omits null strings, so unset fields are absent from the
        /// file and remain null after loading.
        /// </summary>
        string networkname;
        /// <summary>
        /// ReadOnly(true) only stops editing in the property grid. The setter stays public because
        /// XmlSerializer assigns it on load.
        /// </summary>
        [CategoryAttribute("Auto Discovery"), Description("Network Name."), ReadOnly(true)]
        public string NetworkName
        {
            get { return this.networkname; }
            set { this.networkname = value; }
        }
        string manufacturer;
        [CategoryAttribute("Auto Discovery"), Description("Manufacturer Name."), ReadOnly(true)]
        public string Manufacturer
        {
            get { return this.manufacturer; }
            set { this.manufacturer = value; }
        }
        string model;
        [CategoryAttribute("Auto Discovery"),Description("Server Model Name."), ReadOnly(true)]
        public string Model
        {
            get { return this.model; }
            set { this.model = value; }
        }
        string serialnumber;
        [CategoryAttribute("Auto Discovery"), Description("Serial Number."), ReadOnly(true)]
        public string SerialNumber
        {
            get { return this.serialnumber; }
            set { this.serialnumber = value; }
        }
        string systemfirmware;
        [CategoryAttribute("Auto Discovery"),Description("System Firmware Revision Information."), ReadOnly(true)]
        public string SystemFirmware
        {
            get { return this.systemfirmware; }
            set { this.systemfirmware = value; }
        }
        string systemtype;
        [CategoryAttribute("Auto Discovery"), Description("System Type Information."), ReadOnly(true)]
        public string SystemType
        {
            get { return this.systemtype; }
            set { this.systemtype = value; }
        }
        string physicalmemory;
        /// <summary>
        /// Sizes are stored as text, not numbers, so nothing checks that this holds megabytes, or
        /// that TotalDisk holds gigabytes. Whatever string is assigned is shown and saved
        /// unchanged.
        /// </summary>
        [CategoryAttribute("Auto Discovery"), Description("Physical Memory (MB)."), ReadOnly(true)]
        public string PhysicalMemory
        {
            get { return this.physicalmemory; }
            set { this.physicalmemory = value; }
        }
        string totaldisk;
        [CategoryAttribute("Auto Discovery"), Description("Total Disk Size (GB)."), ReadOnly(true)]
        public string TotalDisk
        {
            get { return this.totaldisk; }
            set { this.totaldisk = value; }
        }
        string managementversion;
        [CategoryAttribute("Auto Discovery"), Description("IXVEVO Management Software Version Information."), ReadOnly(true)]
        public string ManagementVersion
        {
            get { return this.managementversion; }
            set { this.managementversion = value; }
        }
        string insightlightsout;
        [CategoryAttribute("Auto Discovery"), Description("IP Address of Remote Insight Lights-Out."), ReadOnly(true)]
        public string InsightLightsOut
        {
            get { return this.insightlightsout; }
            set { this.insightlightsout = value; }
        }
        string managementprocessorurl;
        [CategoryAttribute("Auto Discovery"), Description("URL to IXVEVO Management Processor."), ReadOnly(true)]
        public string ManagementProcessorURL
        {
            get { return this.managementprocessorurl; }
            set { this.managementprocessorurl = value; }
        }
        string customdata1title;
        /// <summary>
        /// ReadOnly(false) makes this field and the other nine custom fields editable in the grid.
        /// A title and its value are separate strings with nothing tying them together, so a title
        /// may be saved with a null value, or the reverse.
        /// </summary>
        [CategoryAttribute("Custom Data"), Description("Title of Custom Data 1. Edit with user specific title of custom data 1 entry."), ReadOnly(false)]
        public string CustomData1Title
        {
            get { return this.customdata1title; }
            set { this.customdata1title = value; }
        }
        string customdata1value;
        [CategoryAttribute("Custom Data"), Description("Value of Custom Data 1. Edit with user specific value of custom data 1 entry."), ReadOnly(false)]
        public string CustomData1Value
        {
            get { return this.customdata1value; }
            set { this.customdata1value = value; }
        }
        string customdata2title;
        [CategoryAttribute("Custom Data"), Description("Title of Custom Data 2. Edit with user specific title of custom data 2 entry."), ReadOnly(false)]
        public string CustomData2Title
        {
            get { return this.customdata2title; }
            set { this.customdata2title = value; }
        }
        string customdata2value;
        [CategoryAttribute("Custom Data"), Description("Value of Custom Data 2. Edit with user specific value of custom data 2 entry."), ReadOnly(false)]
        public string CustomData2Value
        {
            get { return this.customdata2value; }
            set { this.customdata2value = value; }
        }
        string customdata3title;
        [CategoryAttribute("Custom Data"), Description("Title of Custom Data 3. Edit with user specific title of custom data 3 entry."), ReadOnly(false)]
        public string CustomData3Title
        {
            get { return this.customdata3title; }
            set { this.customdata3title = value; }
        }
        string customdata3value;
        [CategoryAttribute("Custom Data"), Description("Value of Custom Data 3. Edit with user specific value of custom data 3 entry."), ReadOnly(false)]
        public string CustomData3Value
        {
            get { return this.customdata3value; }
            set { this.customdata3value = value; }
        }
        string customdata4title;
        [CategoryAttribute("Custom Data"), Description("Title of Custom Data 4. Edit with user specific title of custom data 4 entry."), ReadOnly(false)]
        public string CustomData4Title
        {
            get { return this.customdata4title; }
            set { this.customdata4title = value; }
        }
        string customdata4value;
        [CategoryAttribute("Custom Data"), Description("Value of Custom Data 4. Edit with user specific value of custom data 4 entry."), ReadOnly(false)]
        public string CustomData4Value
        {
            get { return this.customdata4value; }
            set { this.customdata4value = value; }
        }
        string customdata5title;
        [CategoryAttribute("Custom Data"), Description("Title of Custom Data 5. Edit with user specific title of custom data 5 entry."), ReadOnly(false)]
        public string CustomData5Title
        {
            get { return this.customdata5title; }
            set { this.customdata5title = value; }
        }
        string customdata5value;
        [CategoryAttribute("Custom Data"), Description("Value of Custom Data 5. Edit with user specific value of custom data 5 entry."), ReadOnly(false)]
        public string CustomData5Value
        {
            get { return this.customdata5value; }
            set { this.customdata5value = value; }
        }

        string displayname;
        /// <summary>
        /// DisplayName is declared last, yet it is the default grid selection. It sits in the Auto
        /// Discovery group with the other read-only fields, because the grid groups entries by
        /// category rather than by declaration order.
        /// </summary>
        [CategoryAttribute("Auto Discovery"), Description("Display Name on OM2007 console."), ReadOnly(true)]
        public string DisplayName
        {
            get { return this.displayname; }
            set { this.displayname = value; }
        }
    }

}
