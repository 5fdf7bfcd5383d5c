using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Melnotro.Designer.Mechatronic.Utils;

namespace CreoApp.CreoHost
{
    public class CreoApplication : System.IDisposable
    {
        /// <summary>
        /// Allocates a console for the process
        /// </summary>
        /// <returns></returns>
        [DllImport("kernel32", EntryPoint = "AllocConsole")]
        private static extern bool AllocConsole();

        /// <summary>
        /// get the active window
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, ExactSpelling = true)]
        private static extern System.IntPtr GetForegroundWindow();

        /// <summary>
        /// Creo version
        /// </summary>
        /// <returns></returns>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "GetVersionString", CharSet = CharSet.Unicode,
            CallingConvention = CallingConvention.Cdecl)]
        public static extern void ApiGetVersionDisplayString(System.Text.StringBuilder subtype, int capacity);

        /// <summary>
        /// Set the option on the creo for changing visible units, restart ui to see the result
        /// </summary>
        /// <param name="parameterName">The name of the option, e.g. model_displayed_units</param>
        /// <param name="value">allowed values are: “mm”, “inch”, “lbm”, “kilo”, “foot”, “meter”, “degree”, and “radian”.</param>
        /// <returns>zero when success</returns>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProConfigOptionSet", CharSet = CharSet.Unicode,
            CallingConvention = CallingConvention.Cdecl)]
        public static extern int ApiProConfigOptionSet(string parameterName, string value);

        /// <summary>
        /// Needed for function which changes default decimal places
        /// </summary>
        /// <returns></returns>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "UpdateDefaultDecimalPlacesOption",
            CallingConvention = CallingConvention.Cdecl)]
        public static extern int ApiUpdateDefaultDecimalPlacesOption();

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "SetDefaultDecimalPlaces",
            CallingConvention = CallingConvention.Cdecl)]
        public static extern int ApiSetDefaultDecimalPlaces(int decimalCount);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "GetDefaultDecimalPlaces",
            CallingConvention = CallingConvention.Cdecl)]
        public static extern int ApiGetDefaultDecimalPlaces();

        /// <summary>
        /// Load text macro into Creo, use ExecuteMacro() to execute loaded macro
        /// </summary>
        /// <param name="macroString">String exectable in Creo Macro</param>
        /// <returns></returns>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "LoadMacro", CharSet = CharSet.Unicode,
            CallingConvention = CallingConvention.Cdecl)]
        public static extern int ApiLoadMacro(string macroString);

        /// <summary>
        /// Execute loaded macro into Creo
        /// </summary>
        /// <returns></returns>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ExecuteMacro", CharSet = CharSet.Unicode,
            CallingConvention = CallingConvention.Cdecl)]
        public static extern int ApiExecuteMacro();

        /// <summary>
        /// Get accuracy lower bound from Creo
        /// </summary>
        /// <returns></returns>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "GetAccuracyLowerBound", CharSet = CharSet.Unicode,
            CallingConvention = CallingConvention.Cdecl)]
        public static extern double ApiGetAccuracyLowerBound();


        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "SetAccuracyLowerBound", CharSet = CharSet.Unicode,
            CallingConvention = CallingConvention.Cdecl)]
        public static extern int ApiSetAccuracyLowerBound(double lowerBound);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "GetParameterAsString", CharSet = CharSet.Unicode,
            CallingConvention = CallingConvention.Cdecl)]
        public static extern int ApiGetParameterAsString(string parameterName, System.Text.StringBuilder subtype,
            int capacity);

        public event DestroyApplicationEventHandler DestroyApplication;


        /// <summary>
        /// Constructor
        /// </summary>
        public CreoApplication()
        {
            // The Wfc session is a cast of the Pfc session, and Dispose releases both of them.
            PfcSession = PfcSession.Create();
            WfcSession = WfcWSession.CastFromPfcSession(PfcSession);
        }

        /// <summary>
        /// Raise Destroy App Event
        /// </summary>
        public void RaiseDestroyApplication()
        {
            DestroyApplication?.Invoke();
        }

        public PfcSession PfcSession { get; private set; }
        public WfcWSession WfcSession { get; private set; }
        public TaskpaneView View { get; private set; }

        /// <summary>
        /// Return Handle of Native Creo Window
        /// </summary>
        public static IWin32Window ActiveWindow
        {
            // Wraps the handle of the foreground window, whether or not it is a Windows Forms
            // control in this process; null when no window is in the foreground.
            get
            {
                var handle = GetForegroundWindow();
                return handle == System.IntPtr.Zero ? null : new WindowWrapper(handle);
            }
        }

        private sealed class WindowWrapper : IWin32Window
        {
            public WindowWrapper(System.IntPtr handle)
            {
                Handle = handle;
            }

            public System.IntPtr Handle { get; private set; }
        }

        /// <summary>
        /// Call to create new View of Creo
        /// </summary>
        public void CreateTaskPaneView()
        {
            View = new TaskpaneView();
        }


        /// <summary>
        ///  Dispose CreoApplication
        /// </summary>
        public void Dispose()
        {
            if (WfcSession != null)
            {
                WfcSession.Dispose();
            }
            if (PfcSession != null)
            {
                PfcSession.Dispose();
            }
        }

        /// <summary>
        /// Return if a custom creo template is set for part
        /// </summary>
        public static string TemplateSolidPart
        {
            get
            {
                var template = LocalSettingsUtils.CreoModelTemplate;
                // A locally configured template wins; when it is empty, the host's config option
                // is read.
                return string.IsNullOrEmpty(template)? GetParameterAsString("template_solidpart") : template;
            }
        }

        /// <summary>
        /// Return if a custom creo template is set for sheetmetal
        /// </summary>
        public static string TemplateSheetmetalPart
        {
            get
            {
                
                var template = LocalSettingsUtils.CreoSheetmetalTemplate;
                return string.IsNullOrEmpty(template) ? GetParameterAsString("template_sheetmetalpart") : template;
            }
        }

        /// <summary>
        /// Return if a custom creo template is set for asm
        /// </summary>
        public static string TemplateDesignAsm
        {
            get
            {
                var template = LocalSettingsUtils.CreoAssemblyTemplate;
                return string.IsNullOrEmpty(template) ? GetParameterAsString("template_designasm") : template;
            }
        }

        /// <summary>
        /// Creo version display string
        /// </summary>
        public static string GetVersionDisplayString
        {
            get
            {
                // The native call writes at most 300 characters; a longer version string may be
                // cut.
                System.Text.StringBuilder version = new System.Text.StringBuilder(300);
                ApiGetVersionDisplayString(version, version.Capacity);
                return version.ToString();
            }
        }

        /// <summary>
        /// Wrapper for function that needed parameter String of Creo model
        /// </summary>
        /// <param name="parameterName">Name of needed parameter</param>
        /// <returns></returns>
        public static string GetParameterAsString(string parameterName)
        {
            // Parameter values longer than 1024 characters may be truncated; the native return
            // code is ignored.
            System.Text.StringBuilder parameterString = new System.Text.StringBuilder(1024);
            ApiGetParameterAsString(parameterName, parameterString, parameterString.Capacity);
            return parameterString.ToString();
        }

        /// <summary>
        /// Get the start model directory of creo
        /// </summary>
        public static string StartModelDir
        {
            get { return GetParameterAsString("start_model_dir"); }
        }

        /// <summary>
        /// Creo Major version - i.e Creo Pro Desktop 6.0 returns 6, Creo 4.X return 4
        /// </summary>
        public static int GetCreoMajorVersion
        {
            get
            {
                // The text before the first '.' is taken, so "6.0" gives 6. A value starting with
                // a letter maps to 4. An empty string throws on [0], and other text that is not a
                // number throws in ToInt32.
                string versionString = GetVersionDisplayString.Split('.')[0];
                if (char.IsLetter(versionString[0]))
                    versionString = "4";

                return System.Convert.ToInt32(versionString);
            }

        }

        public delegate void DestroyApplicationEventHandler();
    }

}
