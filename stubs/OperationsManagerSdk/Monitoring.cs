/*
 * Stand-in for the Operations Manager SDK's monitoring object: an object of the management group
 * held in memory, with its class, its property values and the object that hosts it.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.EnterpriseManagement.Configuration;

namespace Microsoft.EnterpriseManagement.Monitoring
{
    public class MonitoringObject
    {
        internal readonly MonitoringClass Class;
        internal readonly MonitoringObject Host;
        internal readonly Dictionary<string, object> Values;

        internal MonitoringObject(MonitoringClass monitoringClass, string displayName, MonitoringObject host, Dictionary<string, object> values)
        {
            Class = monitoringClass;
            DisplayName = displayName;
            Host = host;
            Values = values;
        }

        public string DisplayName { get; private set; }

        internal object Value(string name)
        {
            object value;
            Values.TryGetValue(name, out value);
            return value;
        }

        /// <summary>
        /// The object's class, then its bases, most specific first.
        /// </summary>
        public ReadOnlyCollection<MonitoringClass> GetMonitoringClasses()
        {
            return Class.Chain().ToList().AsReadOnly();
        }

        public ReadOnlyCollection<MonitoringClassProperty> GetMonitoringProperties()
        {
            return Class.Chain().SelectMany(c => c.OwnProperties()).ToList().AsReadOnly();
        }

        public object GetMonitoringPropertyValue(MonitoringClassProperty property)
        {
            return Value(property.Name);
        }

        public ReadOnlyCollection<MonitoringObject> GetParentMonitoringObjects()
        {
            List<MonitoringObject> parents = new List<MonitoringObject>();
            if (Host != null)
            {
                parents.Add(Host);
            }
            return parents.AsReadOnly();
        }
    }
}
