/*
 * Stand-in for the Operations Manager SDK's connector framework: connectors of the group held in
 * memory, set up, looked up by id and cleaned up.
 */
using System;
using System.Linq;
using Microsoft.EnterpriseManagement.Common;

namespace Microsoft.EnterpriseManagement.ConnectorFramework
{
    public class ConnectorInfo
    {
        public string Name { get; set; }

        public string DisplayName { get; set; }

        public string Description { get; set; }
    }

    public class MonitoringConnector
    {
        public bool Initialized { get; private set; }

        public void Initialize()
        {
            Initialized = true;
        }

        public void Uninitialize()
        {
            Initialized = false;
        }

        /// <summary>
        /// The group is held in this process, so there is no session to refresh.
        /// </summary>
        public void Reconnect(ManagementGroup group)
        {
        }
    }

    public class ConnectorFrameworkAdministration
    {
        public MonitoringConnector GetMonitoringConnector(Guid id)
        {
            MonitoringConnector connector;
            if (!ManagementGroup.Connectors.TryGetValue(id, out connector))
            {
                throw new ObjectNotFoundException("No connector with id " + id + ".");
            }
            return connector;
        }

        public MonitoringConnector Setup(ConnectorInfo info, Guid id)
        {
            MonitoringConnector connector = new MonitoringConnector();
            ManagementGroup.Connectors.Add(id, connector);
            return connector;
        }

        public void Cleanup(MonitoringConnector connector)
        {
            ManagementGroup.Connectors.Remove(ManagementGroup.Connectors.First(c => c.Value == connector).Key);
        }
    }
}
