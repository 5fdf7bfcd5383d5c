/*
 * Writes one Info-level log line for each login stage (started, success, failure) through the
 * error handling service's logger. Each line starts with a fixed marker and is made of key=value
 * fields, so entries can be searched. Callers get a workflow label from GetWorkflowName and pass
 * it to each Log method. The target field is Cloud or CustomServer, and failure reasons are
 * cleaned so each entry stays on one line.
 */
using System;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Interfaces;
using NLog;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    internal sealed class LoginAttemptLogger
    {
        private const string LoginAttemptLogMarker = "MCAD_LOGIN_ATTEMPT";

        private readonly IErrorHandlingService errorHandlingService;
        private readonly ILocalSettings localSettings;

        public LoginAttemptLogger(
            IErrorHandlingService errorHandlingService,
            ILocalSettings localSettings)
        {
            this.errorHandlingService = errorHandlingService;
            this.localSettings = localSettings;
        }

        public string GetWorkflowName(ServerConnectionParameters connectionParameters)
        {
            if (connectionParameters != null &&
                connectionParameters.ConnectionType == AuthenticationTypes.ModernAuthenticationDataCenter)
            {
                return "UnifiedLogin";
            }

            // ModernAuthenticationDataCenter wins even for a custom server. Otherwise a custom
            // server, missing settings or UseUnifiedLogin not true all give LegacyFallback; only a
            // non-custom target with UseUnifiedLogin true gives LegacyCredentials.
            return connectionParameters?.CustomServer == true || localSettings?.UseUnifiedLogin != true
                ? "LegacyFallback"
                : "LegacyCredentials";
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
            // A null exception gives the reason "Unknown: ", and the overload below sanitizes the
            // combined text again.
            string reason = $"{ex?.GetType().Name ?? "Unknown"}: {SanitizeLogValue(ex?.Message)}";
            LogFailed(connectionParameters, workflow, reason);
        }

        public void LogFailed(ServerConnectionParameters connectionParameters, string workflow, string reason)
        {
            errorHandlingService.Logger.Info(
                $"{LoginAttemptLogMarker} result=Failed workflow={workflow} connectionType={connectionParameters?.ConnectionType} target={GetLoginTarget(connectionParameters)} reason=\"{SanitizeLogValue(reason)}\"");
        }

        private static string GetLoginTarget(ServerConnectionParameters connectionParameters)
        {
            return connectionParameters?.CustomServer == true
                ? "CustomServer"
                : "Cloud";
        }

        /// <summary>
        /// Null or whitespace becomes empty. The platform newline becomes a space and double quotes
        /// become single quotes, so the quoted reason field cannot be closed early.
        /// </summary>
        private static string SanitizeLogValue(string value)
        {
            return string.IsNullOrWhiteSpace(value)
                ? string.Empty
                : value.Replace(Environment.NewLine, " ").Replace("\"", "'");
        }
    }
}
