/*
 * Declares the client side of an automated-test channel that sends messages, sets parameters,
 * reports workspace, project and connection state, and raises events for remote messages and
 * shutdown.
 */
using System;
using System.Collections.Generic;

namespace Melnotro.Designer.Mechatronic.Contracts.Server
{
    public delegate void AutoTestCommonMessageEventHandler(object sender, AutoTestCommonMessageEventArgs e);

    public interface IAutoTestClient
    {
        void SendMessage(string id, IEnumerable<string> items = null);
        void SetParameter(string param, string value);
        string GetWorkspace();
        string GetProject();
        string DefaultProjectPath();
        void Drop();
        bool Connected();

        event AutoTestCommonMessageEventHandler OnRemoteMessage;
        event EventHandler OnShutdown;
    }
}
