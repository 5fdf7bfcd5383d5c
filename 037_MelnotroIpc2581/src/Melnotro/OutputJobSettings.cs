/*
 * Keeps the IPC-2581 export configuration of an output job and moves it to and from the host's
 * parameter string. Export writes the version, measurement system, precision and Wise support
 * under fixed names into the shared parameter list and returns that list's state string. Import
 * loads such a string and reads the same names back. On import, a value that is missing or
 * unparseable keeps the current one, and the result is a new Configuration object.
 */
using System;
using System.Runtime.InteropServices;
using Melnotro.Ipc2581;
using Melnotro.Ipc2581.Configuration;
using DXP;

namespace Melnotro
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class OutputJobSettings
    {
        #region Constants
        /// <summary>
        /// Export and import share these names, so renaming one stops strings written earlier from
        /// being read back.
        /// </summary>
        private const String IPC2581VersionName = "IPC2581Version";
        private const String MeasurementSystemParameterName = "MeasurementSystem";
        private const String FloatingPointPrecisionParameterName = "FloatingPointPrecision";
        private const string IsWiseSupportParameterName = "IsWiseSupport";
        #endregion Constants

        #region Constructors
        public OutputJobSettings()
        {
            // A new instance starts from the defaults, which import then falls back on.
            Configuration = Configuration.Defaults;
        }
        #endregion

        #region Properties
        public Ipc2581.Configuration.Configuration Configuration { get; set; }
        #endregion

        #region Methods
        public void ResetToDefaults()
        {
            Configuration = Configuration.Defaults;
        }

        /// <summary>
        /// The parameter list is shared state, so it is cleared first. Otherwise entries left by an
        /// earlier call would appear in the returned string.
        /// </summary>
        public void ExportToParameters(out string parameters)
        {
            // Clearing & exporting
            CParameterList.ClearAllParameters();
            CParameterList.SetStateAddParameter("Record", "IPC2581View");
            // Enums are written by name through ToString, the form that Enum.TryParse reads back
            // on import.
            CParameterList.SetStateAddParameter(IPC2581VersionName, Configuration.Version.ToString());
            CParameterList.SetStateAddParameter(MeasurementSystemParameterName, Configuration.MeasurementSystem.ToString());
            CParameterList.SetStateAddParameter(FloatingPointPrecisionParameterName, Configuration.FloatingPointPrecision);
            CParameterList.SetStateAddParameter(IsWiseSupportParameterName, Configuration.IsWiseSupport);

            parameters = CParameterList.GetState();
        }

        public void ImportFromParameters(string parameters)
        {
            CParameterList.ClearAllParameters();
            CParameterList.SetState(parameters);

            // These start as the current values. Each is replaced only where its parameter exists
            // and parses: a version text that names no IPC2581Version member fails Enum.TryParse,
            // and the current version stays.
            var version = Configuration.Version;
            var measurementSystem = Configuration.MeasurementSystem;
            var floatingPointPrecision = (ushort)Configuration.FloatingPointPrecision;
            var isWiseSupport = Configuration.IsWiseSupport;
            
            String localIPC2581Version;
            Ipc2581.Configuration.Configuration.IPC2581Version localVersion;
            if (CParameterList.GetStateParameterAsString(OutputJobSettings.IPC2581VersionName, out localIPC2581Version) &&
                Enum.TryParse(localIPC2581Version, out localVersion))
            {
                version = localVersion;
            }

            String localMeasurementSystem;
            EDimensionStyle localMeasurementSystemVersion;
            if (CParameterList.GetStateParameterAsString(OutputJobSettings.MeasurementSystemParameterName, out localMeasurementSystem) &&
                Enum.TryParse(localMeasurementSystem, out localMeasurementSystemVersion))
            {
                measurementSystem = localMeasurementSystemVersion;
            }

            ushort localFloatingPointPrecision;
            // Precision is read as a word, matching the ushort held locally.
            if (CParameterList.GetStateParameterAsWord(OutputJobSettings.FloatingPointPrecisionParameterName, out localFloatingPointPrecision))
            {
                floatingPointPrecision = localFloatingPointPrecision;
            }

            String localIsWiseSupport;
            bool localIsWiseSupportVal;
            // Wise support is read as text and must be a form that bool.TryParse accepts, such as
            // "True" or "false". Anything else keeps the current value.
            if (CParameterList.GetStateParameterAsString(OutputJobSettings.IsWiseSupportParameterName, out localIsWiseSupport) &&
                bool.TryParse(localIsWiseSupport, out localIsWiseSupportVal))
            {
                isWiseSupport = localIsWiseSupportVal;
            }

            // A new Configuration is built from the four values instead of changing the existing
            // one.
            Configuration = new Ipc2581.Configuration.Configuration(version, measurementSystem, floatingPointPrecision, isWiseSupport);
        }
        #endregion Methods
    }

}
