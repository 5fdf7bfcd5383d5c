/*
 * Writes one-line Info log entries that trace a login attempt through its started, success and
 * failed outcomes, each prefixed with a fixed marker so the entries can be found in the log. A
 * caller picks a workflow label with GetWorkflowName and passes it to the Log methods, which also
 * record the connection type and a Cloud or CustomServer target. Failure text is flattened so a
 * reason cannot break the single-line key=value format.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Interfaces;
using System;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    sealed class LoginAttemptLogger
    {
        const string LoginAttemptLogMarker = "MCAD_LOGIN_ATTEMPT";

        readonly IErrorHandlingService errorHandlingService;

        readonly ILocalSettings localSettings;

        public LoginAttemptLogger(IErrorHandlingService errorHandlingService, ILocalSettings localSettings)
        {
            this.errorHandlingService = errorHandlingService;
            this.localSettings = localSettings;
        }

        /// <summary>
        /// The checks run in order. An OpenID provider connection wins even for a custom server.
        /// Otherwise a custom server, null settings or UseUnifiedLogin not true give
        /// LegacyFallback. Only a non-custom, non-OpenID connection with UseUnifiedLogin true
        /// reaches LegacyCredentials, and null parameters count as that case.
        /// </summary>
        public string GetWorkflowName(ServerConnectionParameters connectionParameters)
        {
            if (connectionParameters?.ConnectionType == AuthenticationTypes.OpenIdProvider)
                return "UnifiedLogin";

            if (connectionParameters?.CustomServer == true || localSettings?.UseUnifiedLogin != true)
                return "LegacyFallback";

            return "LegacyCredentials";
        }

        public void LogStarted(ServerConnectionParameters connectionParameters, string workflow)
        {
            errorHandlingService.Logger.Info(
                $"{LoginAttemptLogMarker} result=Started workflow={workflow} connectionType={connectionParameters?.ConnectionType} target={GetLoginTarget(connectionParameters)}");
        }

        public void LogSucceeded(ServerConnectionParameters connectionParameters, string workflow, ServerConnectionData data)
        {
            errorHandlingService.Logger.Info(
                $"{LoginAttemptLogMarker} result=Success workflow={workflow} connectionType={connectionParameters?.ConnectionType} target={GetLoginTarget(connectionParameters)} isPersonal={data?.IsPersonal} workspaceIndex={data?.WorkspaceIndex}");
        }

        public void LogFailed(ServerConnectionParameters connectionParameters, string workflow, Exception ex)
        {
            // A null exception still logs, as "Unknown: " followed by an empty message.
            string exceptionType = ex?.GetType().Name ?? "Unknown";
            string message = SanitizeLogValue(ex?.Message);

            LogFailed(connectionParameters, workflow, $"{exceptionType}: {message}");
        }

        public void LogFailed(ServerConnectionParameters connectionParameters, string workflow, string reason)
        {
            errorHandlingService.Logger.Info(
                $"{LoginAttemptLogMarker} result=Failed workflow={workflow} connectionType={connectionParameters?.ConnectionType} target={GetLoginTarget(connectionParameters)} reason=\"{SanitizeLogValue(reason)}\"");
        }

        static string GetLoginTarget(ServerConnectionParameters connectionParameters)
        {
            return connectionParameters?.CustomServer == true ? "CustomServer" : "Cloud";
        }

        /// <summary>
        /// Blank input becomes empty. Newlines turn into spaces and double quotes into single
        /// quotes, so the quoted reason value stays on one line and stays closed.
        /// </summary>
        static string SanitizeLogValue(string value)
        {
            return string.IsNullOrWhiteSpace(value) ? string.Empty : value.Replace(Environment.NewLine, " ").Replace("\"", "'");
        }
    }
}
