/*
 * Starts a process by trying the same ProcessStartInfo up to three times: first with
 * UseShellExecute as given, then forced to true, then forced to false. It returns the result of
 * the first try that does not throw Win32Exception or InvalidOperationException, and null if all
 * three throw. The tries write UseShellExecute onto the caller's start info, so after a fallback
 * it keeps the last value tried. Other exception types pass straight out to the caller.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Security;

namespace DXP
{
    using TStartTryRecord = Tuple<bool, Process>;

    /// <summary>
    /// Starts a process, trying several UseShellExecute settings until one does not raise
    /// Win32Exception or InvalidOperationException.
    /// </summary>
    public static class ProcessHelper
    {
        /// <summary>
        /// The list order is the order of the tries.
        /// </summary>
        private static readonly List<Func<ProcessStartInfo, TStartTryRecord>> ProcessStartTries;

        static ProcessHelper()
        {
            ProcessStartTries = new List<Func<ProcessStartInfo, TStartTryRecord>>();
            ProcessStartTries.Add(DefaultExecutionTry);
            ProcessStartTries.Add(UseShellExecutionTry);
            ProcessStartTries.Add(UnuseShellExecutionTry);
        }

        public static Process SafeStartProcess(string fileName) => SafeStartProcessImpl(new ProcessStartInfo(fileName));

        public static Process SafeStartProcess(ProcessStartInfo startInfo) => SafeStartProcessImpl(startInfo);

        public static Process SafeStartProcess(string fileName, string arguments) => SafeStartProcessImpl(new ProcessStartInfo(fileName, arguments));

        /// <summary>
        /// The credential overloads set UserName, Password and Domain. Process.Start rejects
        /// credentials with InvalidOperationException while UseShellExecute is true, so these can
        /// only start on a try where it is false.
        /// </summary>
        public static Process SafeStartProcess(string fileName, string userName, SecureString password, string domain) =>
            SafeStartProcessImpl(new ProcessStartInfo(fileName) { UserName = userName, Password = password, Domain = domain });

        public static Process SafeStartProcess(string fileName, string arguments, string userName, SecureString password, string domain) =>
            SafeStartProcessImpl(new ProcessStartInfo(fileName, arguments) { UserName = userName, Password = password, Domain = domain });

        private static Process SafeStartProcessImpl(ProcessStartInfo startInfo)
        {
            foreach (var tryExecute in ProcessStartTries)
            {
                // Item1 tells whether Process.Start returned without one of the caught exceptions;
                // Item2 is what it returned.
                var tryRecord = tryExecute(startInfo);
                if (tryRecord.Item1)
                {
                    // Process.Start can itself return null when no new process is started, so a
                    // successful try may still hand back null.
                    return tryRecord.Item2;
                }
            }
            return null;
        }

        private static TStartTryRecord DefaultExecutionTry(ProcessStartInfo startInfo) =>
             ShellExecutionRunImpl(startInfo, null);

        private static TStartTryRecord UseShellExecutionTry(ProcessStartInfo startInfo) =>
            ShellExecutionRunImpl(startInfo, true);

        private static TStartTryRecord UnuseShellExecutionTry(ProcessStartInfo startInfo) =>
            ShellExecutionRunImpl(startInfo, false);

        private static TStartTryRecord ShellExecutionRunImpl(ProcessStartInfo startInfo, bool? useShellExecute)
        {
            Process process = null;
            bool result;
            try
            {
                // A null setting means the first try keeps the caller's own UseShellExecute value.
                if (useShellExecute != null)
                {
                    startInfo.UseShellExecute = useShellExecute.Value;
                }
                process = Process.Start(startInfo);
                result = true;
            }
            catch (Win32Exception)
            {
                result = false;
            }
            catch (InvalidOperationException)
            {
                result = false;
            }
            return new TStartTryRecord(result, process);
        }
    }
}
