/*
 * Stand-in for the Operations Manager SDK's class definitions: a class with its base, display name
 * and properties, read from ManagementGroup.xml, and the relationship classes by name.
 */
using System.Collections.Generic;
using Microsoft.EnterpriseManagement.Common;

namespace Microsoft.EnterpriseManagement.Configuration
{
    public enum SystemMonitoringClass
    {
        AgentManagedComputer
    }

    public class MonitoringClass
    {
        readonly MonitoringClass baseClass;
        readonly string[] properties;
        internal readonly string[] Keys;
        internal readonly string SystemName;

        internal MonitoringClass(string name, string displayName, MonitoringClass baseClass, string[] properties, string[] keys, string systemName)
        {
            Name = name;
            DisplayName = displayName;
            this.baseClass = baseClass;
            this.properties = properties;
            Keys = keys;
            SystemName = systemName;
        }

        public string Name { get; private set; }

        public string DisplayName { get; private set; }

        /// <summary>
        /// This class, then its bases, most specific first.
        /// </summary>
        internal IEnumerable<MonitoringClass> Chain()
        {
            for (MonitoringClass c = this; c != null; c = c.baseClass)
            {
                yield return c;
            }
        }

        internal IEnumerable<MonitoringClassProperty> OwnProperties()
        {
            foreach (string name in properties)
            {
                yield return new MonitoringClassProperty(name);
            }
        }

        /// <summary>
        /// A property of this class or of one of its bases.
        /// </summary>
        public MonitoringClassProperty GetMonitoringProperty(string name)
        {
            foreach (MonitoringClass c in Chain())
            {
                if (System.Array.IndexOf(c.properties, name) >= 0)
                {
                    return new MonitoringClassProperty(name);
                }
            }
            throw new ObjectNotFoundException("Class " + Name + " has no property " + name + ".");
        }

        public override string ToString()
        {
            return Name;
        }
    }

    public class MonitoringClassProperty
    {
        internal MonitoringClassProperty(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }

    public class MonitoringRelationshipClass
    {
        internal readonly string Name;

        internal MonitoringRelationshipClass(string name)
        {
            Name = name;
        }
    }
}
