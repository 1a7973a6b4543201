/*
 * Stand-in for the Operations Manager SDK's ManagementGroup and for the management group server
 * behind it, which can't be had here. The group's content is read once from ManagementGroup.xml
 * beside the program; it and what is committed through a connector stay in memory for as long as
 * the program runs, so every connection and reconnect reads them back. The file is only read.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Microsoft.EnterpriseManagement.Common;
using Microsoft.EnterpriseManagement.Configuration;
using Microsoft.EnterpriseManagement.ConnectorFramework;
using Microsoft.EnterpriseManagement.Monitoring;

namespace Microsoft.EnterpriseManagement
{
    public class ManagementGroup
    {
        static List<MonitoringClass> classes;
        static List<MonitoringRelationshipClass> relationshipClasses;
        static List<MonitoringObject> objects;
        internal static Dictionary<Guid, MonitoringConnector> Connectors;

        bool connected;

        /// <summary>
        /// Every server name reaches the one group held in memory here.
        /// </summary>
        public static ManagementGroup Connect(string serverName)
        {
            if (classes == null)
            {
                Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ManagementGroup.xml"));
            }
            ManagementGroup group = new ManagementGroup();
            group.connected = true;
            return group;
        }

        static void Load(string fileName)
        {
            XElement root = XElement.Load(fileName);
            classes = new List<MonitoringClass>();
            foreach (XElement e in root.Elements("Class"))
            {
                classes.Add(new MonitoringClass((string)e.Attribute("Name"), (string)e.Attribute("DisplayName"),
                    classes.Find(c => c.Name == (string)e.Attribute("Base")),
                    Words(e.Attribute("Properties")), Words(e.Attribute("Key")), (string)e.Attribute("System")));
            }
            relationshipClasses = root.Elements("RelationshipClass")
                .Select(e => new MonitoringRelationshipClass((string)e.Attribute("Name"))).ToList();
            objects = new List<MonitoringObject>();
            foreach (XElement e in root.Elements("Object"))
            {
                // Attributes other than Class, DisplayName and Host are property values.
                Dictionary<string, object> values = e.Attributes()
                    .Where(a => a.Name != "Class" && a.Name != "DisplayName" && a.Name != "Host")
                    .ToDictionary(a => a.Name.LocalName, a => (object)a.Value);
                objects.Add(new MonitoringObject(classes.Find(c => c.Name == (string)e.Attribute("Class")),
                    (string)e.Attribute("DisplayName"),
                    objects.Find(o => o.DisplayName == (string)e.Attribute("Host")), values));
            }
            Connectors = root.Elements("Connector")
                .ToDictionary(e => new Guid((string)e.Attribute("Id")), e => new MonitoringConnector());
        }

        static string[] Words(XAttribute attribute)
        {
            return ((string)attribute ?? "").Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        }

        public bool IsConnected
        {
            get { return connected; }
        }

        public void Reconnect()
        {
            connected = true;
        }

        public ConnectorFrameworkAdministration GetConnectorFrameworkAdministration()
        {
            return new ConnectorFrameworkAdministration();
        }

        public ReadOnlyCollection<MonitoringClass> GetMonitoringClasses(string name)
        {
            return classes.FindAll(c => c.Name == name).AsReadOnly();
        }

        public MonitoringClass GetMonitoringClass(SystemMonitoringClass systemClass)
        {
            MonitoringClass found = classes.Find(c => c.SystemName == systemClass.ToString());
            if (found == null)
            {
                throw new ObjectNotFoundException("No class stands for " + systemClass + ".");
            }
            return found;
        }

        /// <summary>
        /// The objects of the class or of a class derived from it.
        /// </summary>
        public ReadOnlyCollection<MonitoringObject> GetMonitoringObjects(MonitoringClass monitoringClass)
        {
            return objects.FindAll(o => o.Class.Chain().Contains(monitoringClass)).AsReadOnly();
        }

        public ReadOnlyCollection<MonitoringRelationshipClass> GetMonitoringRelationshipClasses(string name)
        {
            return relationshipClasses.FindAll(c => c.Name == name).AsReadOnly();
        }

        /// <summary>
        /// Applies one submitted object: the object of its class with the same key values, under
        /// the host with the source's key values, takes the submitted values; where none matches,
        /// it is added under that host, and so is the host where it is missing.
        /// </summary>
        internal static void Apply(CustomMonitoringObject submitted, CustomMonitoringObject source)
        {
            MonitoringObject host = null;
            if (source != null)
            {
                host = objects.Find(o => HasKeys(o, source)) ?? Add(source, null);
            }
            MonitoringObject target = objects.Find(o => o.Class == submitted.MonitoringClass && o.Host == host && HasKeys(o, submitted));
            if (target == null)
            {
                target = Add(submitted, host);
            }
            foreach (KeyValuePair<string, object> value in submitted.Values)
            {
                target.Values[value.Key] = value.Value;
            }
        }

        static IEnumerable<string> Keys(CustomMonitoringObject submitted)
        {
            return submitted.MonitoringClass.Chain().SelectMany(c => c.Keys);
        }

        static bool HasKeys(MonitoringObject existing, CustomMonitoringObject submitted)
        {
            return Keys(submitted).All(k => Equals(existing.Value(k), submitted.Value(k)));
        }

        static MonitoringObject Add(CustomMonitoringObject submitted, MonitoringObject host)
        {
            string displayName = string.Join(" ", Keys(submitted).Select(k => submitted.Value(k)));
            MonitoringObject added = new MonitoringObject(submitted.MonitoringClass, displayName, host,
                new Dictionary<string, object>(submitted.Values));
            objects.Add(added);
            return added;
        }
    }
}
