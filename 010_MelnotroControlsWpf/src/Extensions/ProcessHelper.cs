/*
 * Starts a process and tolerates start failures by running up to three attempts in order. The
 * first attempt uses the caller's UseShellExecute setting, the second forces it on, and the third
 * forces it off. ShellExecutionRunImpl performs each attempt and reports success as a flag paired
 * with the process, and SafeStartProcessImpl returns at the first attempt that succeeded. Every
 * public overload builds a ProcessStartInfo and goes through this same chain.
 */
using System;
using System.Security;
using System.Diagnostics;
using System.Collections.Generic;
namespace Melnotro.Controls.Wpf.Extensions {
    class ProcessHelper {
        static readonly List<Func<ProcessStartInfo, Tuple<bool, Process>>> ProcessStartTries;

        /// <summary>
        /// The order of the list is the order of the attempts, so the caller's own setting is
        /// always tried first.
        /// </summary>
        static ProcessHelper() {
            ProcessStartTries = new List<Func<ProcessStartInfo, Tuple<bool, Process>>>();
            ProcessStartTries.Add(DefaultExecutionTry);
            ProcessStartTries.Add(UseShellExecutionTry);
            ProcessStartTries.Add(UnuseShellExecutionTry);
        }

        public static Process SafeStartProcess(string fileName) {
            return SafeStartProcessImpl(new ProcessStartInfo(fileName));
        }

        public static Process SafeStartProcess(ProcessStartInfo startInfo) {
            return SafeStartProcessImpl(startInfo);
        }

        public static Process SafeStartProcess(string fileName, string arguments) {
            return SafeStartProcessImpl(new ProcessStartInfo(fileName, arguments));
        }

        public static Process SafeStartProcess(string fileName, string userName, SecureString password, string domain) {
            return SafeStartProcessImpl(new ProcessStartInfo(fileName) { UserName = userName, Password = password, Domain = domain });
        }

        public static Process SafeStartProcess(string fileName, string arguments, string userName, SecureString password, string domain) {
            return SafeStartProcessImpl(new ProcessStartInfo(fileName, arguments) { UserName = userName, Password = password, Domain = domain });
        }

        /// <summary>
        /// Returns null when every try failed with Win32Exception or InvalidOperationException; any
        /// other exception from Process.Start propagates out of the first try that throws it.
        /// </summary>
        static Process SafeStartProcessImpl(ProcessStartInfo startInfo) {
            foreach (var tryAction in ProcessStartTries) {
                var result = tryAction(startInfo);
                // A successful attempt can still carry a null Process, because Process.Start
                // returns null when no new process is started. That null is returned as is and
                // ends the loop.
                if (result.Item1) return result.Item2;
            }

            return null;
        }

        static Tuple<bool, Process> DefaultExecutionTry(ProcessStartInfo startInfo) {
            return ShellExecutionRunImpl(startInfo);
        }
        static Tuple<bool, Process> UseShellExecutionTry(ProcessStartInfo startInfo) {
            return ShellExecutionRunImpl(startInfo, true);
        }
        static Tuple<bool, Process> UnuseShellExecutionTry(ProcessStartInfo startInfo) {
            return ShellExecutionRunImpl(startInfo, false);
        }

        /// <summary>
        /// The caller's startInfo is changed in place, so it keeps the UseShellExecute value of the
        /// last try that ran. Only Win32Exception and InvalidOperationException count as failure.
        /// </summary>
        static Tuple<bool, Process> ShellExecutionRunImpl(ProcessStartInfo startInfo, bool? useShellExecute = null) {
            Process process = null;
            bool resultFlag = false;
            try {
                if(useShellExecute != null)
                    startInfo.UseShellExecute = useShellExecute.Value;
                process = Process.Start(startInfo);
                // The flag is set only after Process.Start returns without throwing.
                resultFlag = true;
            }
#pragma warning disable RCS1075
            catch (System.ComponentModel.Win32Exception) { }
            catch (InvalidOperationException) { }
#pragma warning restore RCS1075
            return new Tuple<bool, Process>(resultFlag, process);
        }
    }
}
