/*
 * Exported through MEF as the automation test service, this class mainly holds state. SetParameter
 * stores the project, workspace and project path strings that the getters return. IsEnabled and
 * SupportsApplication both report the AutomationAPIInProgress flag. The channel and messaging
 * members do nothing, and Connected always returns false. AsClient creates a second instance on
 * first use and caches it. That instance has its own parameters and flag, so it shares none of
 * this one's state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Server;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.AutoTest
{
    [Export(typeof(IAutoTestCommunicationService))]
    public class AutoTestCommunication : IAutoTestCommunicationService, IApplicationSpecific, IAutoTestClient, IDisposable
    {
        private string projectPath = null;
        private string workspace = null;
        private string project = null;
        /// <summary>
        /// Holds the instance that AsClient returns; it is created on the first call and reused on
        /// later calls.
        /// </summary>
        private AutoTestCommunication factoryClient = null;

        public AutoTestCommunication()
        {

        }

        public void CloseChannel(bool flush = false)
        {

        }

        public void Dispose()
        {
            this.CloseChannel();
        }

        public AutoTestCommunication(bool isServer)
        {

        }

        ~AutoTestCommunication()
        {
            this.CloseChannel(false);
        }

        public void SendMessage(string id, IEnumerable<string> items = null)
        {

        }

        public IAutoTestClient AsClient()
        {
            if (this.factoryClient == null)
            {
                this.factoryClient = new AutoTestCommunication(false);
            }
            return factoryClient;
        }

        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            // The application id is ignored, so the answer depends only on
            // AutomationAPIInProgress.
            return this.IsEnabled();
        }

        /// <summary>
        /// Keys must match exactly, including the trailing colon. Unknown keys are ignored, and
        /// repeating a key overwrites the earlier value.
        /// </summary>
        public void SetParameter(string param, string value)
        {
            if (param == "PROJECT:")
            {
                this.project = value;
            }
            if (param == "WS:")
            {
                this.workspace = value;
            }
            if (param == "PROJPATH:")
            {
                this.projectPath = value;
            }
        }

        public bool IsEnabled()
        {
            return this.AutomationAPIInProgress;
        }

        public string GetWorkspace()
        {
            return this.workspace;
        }

        public string GetProject()
        {
            return this.project;
        }

        public string DefaultProjectPath()
        {
            return this.projectPath;
        }

        public bool Connected()
        {
            return false;
        }

        public bool AutomationAPIInProgress { get; set; }
    }
}
