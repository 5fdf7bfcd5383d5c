using System;
using System.Diagnostics;
using System.Linq;

namespace Melnotro.Designer.PtcCreo.InstallUI
{
    static class Processes
    {
        static Process[] processes;
        delegate void Proc();

        /// <summary>
        /// Takes one process snapshot for the outermost call so nested checks share it; it is
        /// dropped afterwards, even if the callback throws.
        /// </summary>
        private static void HandleProcesses(Proc proc)
        {
            bool reset = false;
            if (processes == null)
            {
                reset = true;
                processes = Process.GetProcesses();
            }

            try
            {
                proc();
            }
            finally
            {
                if (reset)
                {
                    processes = null;
                }
            }
        }

        /// <summary>
        /// A process that exits after the snapshot has no name or title to read any more (Mono reads
        /// them when asked); it matches nothing.
        /// </summary>
        private static string Read(Func<string> value)
        {
            try
            {
                return value();
            }
            catch (InvalidOperationException)
            {
                return "";
            }
        }

        public static bool FindProcess(string name)
        {
            bool result = false;
            HandleProcesses(() =>
            {
                result = processes.Any(p => Read(() => p.ProcessName).Equals(name, StringComparison.OrdinalIgnoreCase));
            });
            return result;
        }

        public static int FindWindow(string title)
        {
            int result = 0;
            HandleProcesses(() =>
            {
                result = processes.Count(p => Read(() => p.MainWindowTitle).Equals(title, StringComparison.OrdinalIgnoreCase));
            });
            return result;
        }

        public static bool IsCreoOpened()
        {
            // "xtop" is the process name checked to detect a running Creo.
            return FindProcess("xtop");
        }

        public static bool IsSingleWindow(string title)
        {
            // One match is this installer's own window.
            return FindWindow(title) <= 1;
        }

        public static void Check(string windowTitle)
        {
            HandleProcesses(() =>
            {
                if (IsCreoOpened())
                {
                    throw new Exception("Please close Creo Software.");
                }

                if (!IsSingleWindow(windowTitle))
                {
                    throw new Exception("Please close another installer instance.");
                }
            });
        }
    }
}
