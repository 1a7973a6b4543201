/*
 * Stand-in for the Operations Manager SDK's discovery data: objects and hosting relationships
 * built by the caller and committed through a connector to the group held in memory.
 */
using System;
using System.Collections.Generic;
using Microsoft.EnterpriseManagement.Configuration;
using Microsoft.EnterpriseManagement.ConnectorFramework;

namespace Microsoft.EnterpriseManagement.Common
{
    public class ObjectNotFoundException : Exception
    {
        public ObjectNotFoundException(string message)
            : base(message)
        {
        }
    }

    public class CustomMonitoringObject
    {
        internal readonly Dictionary<string, object> Values = new Dictionary<string, object>();

        public CustomMonitoringObject(MonitoringClass monitoringClass)
        {
            MonitoringClass = monitoringClass;
        }

        public MonitoringClass MonitoringClass { get; private set; }

        internal object Value(string name)
        {
            object value;
            Values.TryGetValue(name, out value);
            return value;
        }

        public void SetMonitoringPropertyValue(MonitoringClassProperty property, object value)
        {
            Values[property.Name] = value;
        }
    }

    public class CustomMonitoringRelationshipObject
    {
        internal CustomMonitoringObject Source;
        internal CustomMonitoringObject Target;

        /// <summary>
        /// This stub ignores the relationship class, so Commit treats any relationship that targets
        /// an object as its hosting relationship. In the Operations Manager SDK, the object is an
        /// instance of the relationship class it is given.
        /// </summary>
        public CustomMonitoringRelationshipObject(MonitoringRelationshipClass relationshipClass)
        {
        }

        public void SetSource(CustomMonitoringObject source)
        {
            Source = source;
        }

        public void SetTarget(CustomMonitoringObject target)
        {
            Target = target;
        }
    }

    public class IncrementalMonitoringDiscoveryData
    {
        readonly List<CustomMonitoringObject> objects = new List<CustomMonitoringObject>();
        readonly List<CustomMonitoringRelationshipObject> relationships = new List<CustomMonitoringRelationshipObject>();

        public void Add(CustomMonitoringObject monitoringObject)
        {
            objects.Add(monitoringObject);
        }

        public void Add(CustomMonitoringRelationshipObject relationship)
        {
            relationships.Add(relationship);
        }

        /// <summary>
        /// Applies each object to the group, under the source of the relationship that targets it.
        /// </summary>
        public void Commit(MonitoringConnector connector)
        {
            if (!connector.Initialized || !ManagementGroup.Connectors.ContainsValue(connector))
            {
                throw new InvalidOperationException("The connector is not initialized in the management group.");
            }
            foreach (CustomMonitoringObject submitted in objects)
            {
                CustomMonitoringRelationshipObject hosting = relationships.Find(r => r.Target == submitted);
                ManagementGroup.Apply(submitted, hosting == null ? null : hosting.Source);
            }
        }
    }
}
