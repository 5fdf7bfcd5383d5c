/*
 * Runs a print job, and when the chosen printer's driver is one of two built-in print-to-file
 * drivers, it first asks the user for an output file and points the printer settings at it. The
 * printer's driver name comes from a WMI query on Win32_Printer, and a known driver is matched by
 * name prefix. Output paths of 260 characters or more are printed to a short temporary file, which
 * is then copied to the chosen path.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Management;
using System.Windows.Forms;

namespace DXP
{
    public static class PrintUtils
    {
        /// <summary>
        /// Changes PrintFileName and PrintToFile on the given settings and leaves them changed. If
        /// the settings already print to a named file, or the driver is not a known one,
        /// printAction runs with the settings as they are.
        /// </summary>
        public static void PrintWithLongPathSupport(PrinterSettings printerSettings, Action printAction)
        {
            var printFileName = printerSettings.PrintFileName;

            string tempFileName = null;
            if (!printerSettings.PrintToFile || string.IsNullOrEmpty(printFileName))
            {
                var printDriver = PrintToFileDriver.GetDriver(printerSettings.DriverName());
                if (printDriver != null)
                {
                    if (!printDriver.GetOutputFileName(out printFileName) || string.IsNullOrEmpty(printFileName))
                    {
                        // A cancelled dialog or an empty name ends the call without printing.
                        return;
                    }

                    // 260 is the classic Windows path length limit.
                    if (printFileName.Length >= 260)
                    {
                        // GetTempFileName creates an empty file to reserve a unique name; deleting
                        // it lets the print output create that file itself.
                        tempFileName = Path.GetTempFileName();
                        File.Delete(tempFileName);
                    }

                    printerSettings.PrintFileName = string.IsNullOrEmpty(tempFileName) ? printFileName : tempFileName;
                    printerSettings.PrintToFile = true;
                }
            }

            printAction();

            // Only the long-path case has a temporary file; it is copied over the chosen path,
            // overwriting any existing file, and then deleted.
            if (!string.IsNullOrEmpty(tempFileName))
            {
                if (!string.IsNullOrEmpty(printFileName))
                {
                    File.Copy(tempFileName, printFileName, true);
                }
                File.Delete(tempFileName);
            }
        }

        public static string DriverName(this PrinterSettings printerSettings)
        {
            var printerName = printerSettings.PrinterName;
            if (string.IsNullOrEmpty(printerName))
            {
                return null;    // not any printer available
            }

            // Backslashes and double quotes are escaped so the name can sit inside a quoted WQL
            // string; for example, \\server\p becomes \\\\server\\p.
            var escapedPrinterName = printerName.Replace("\\", "\\\\").Replace("\"", "\\\"");
            if (!WmiUtils.TryGetPropertyValue(WmiUtils.WmiClassPrinter, "DriverName", "Name=\"" + escapedPrinterName + "\"", out var driverName))
            {
                return printerName;     // fallback name that will not be found in GetDriver
            }

            return driverName;
        }
    }

    internal static class WmiUtils
    {
        public const string WmiClassPrinter = "Win32_Printer";

        /// <summary>
        /// Builds "select &lt;property&gt; from &lt;class&gt;", adding "where &lt;condition&gt;"
        /// when one is given, and returns the first result whose property can be read, as trimmed
        /// text. A failure while building or running the search returns false, and a result whose
        /// property is missing or null is skipped by the per-item catch.
        /// </summary>
        public static bool TryGetPropertyValue(string wmiClass, string wmiProperty, string condition, out string value)
        {
            value = null;

            ManagementObjectCollection searchResults;
            try
            {
                string query = "select " + wmiProperty + " from " + wmiClass;
                if (!string.IsNullOrEmpty(condition))
                {
                    query += " where " + condition;
                }

                var searcher = new ManagementObjectSearcher(query);
                searchResults = searcher.Get();
            }
            catch
            {
                return false;
            }

            foreach (var searchResult in searchResults)
            {
                try
                {
                    value = searchResult[wmiProperty].ToString().Trim();
                    return true;
                }
                catch
                {
                    // each iteration catch its potential problems
                }
            }

            // Also reached when the query yields no objects.
            return false;
        }
    }

    internal class PrintToFileDriver
    {
        public string DriverName { get; }
        public string Filter { get; }
        public string Extension { get; }

        /// <summary>
        /// Filled once at type initialization; GetDriver searches it in list order.
        /// </summary>
        private static List<PrintToFileDriver> Drivers { get; set; }

        static PrintToFileDriver()
        {
            Drivers = new List<PrintToFileDriver>
            {
                new PrintToFileDriver("Microsoft Print To PDF", "PDF Document (*.pdf)", ".pdf"),
                new PrintToFileDriver("Microsoft XPS Document Writer", "OpenXPS Document (*.oxps)", ".oxps")
            };
        }

        public PrintToFileDriver(string driverName, string filter, string extension)
        {
            DriverName = driverName;
            Filter = filter;
            Extension = extension;
        }

        public static PrintToFileDriver GetDriver(string driverName)
        {
            // The guard matters because every name starts with "", so an empty input would
            // otherwise match the first driver.
            if (string.IsNullOrEmpty(driverName))
            {
                return null;
            }

            // Matches when a known driver name starts with the given text, ignoring case; for
            // example, "microsoft xps" finds the XPS writer.
            return Drivers.FirstOrDefault(d => d.DriverName.StartsWith(driverName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Shows a modal save dialog built from this driver's filter and extension. fileName is
        /// null unless the user presses OK.
        /// </summary>
        public bool GetOutputFileName(out string fileName)
        {
            var dialog = new SaveFileDialog
            {
                Title = "Save Print Output As",
                Filter = Filter + "|" + Extension,
                FilterIndex = 0,
                DefaultExt = Extension,
                RestoreDirectory = true
            };

            var dialogAccepted = dialog.ShowDialog() == DialogResult.OK;
            fileName = dialogAccepted ? dialog.FileName : null;
            return dialogAccepted;
        }
    }
}
