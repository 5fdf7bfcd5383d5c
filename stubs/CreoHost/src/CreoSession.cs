// Plain stand-in (stubs/CreoHost): the host's side of the stand-in for the Creo add-in's native host library
// Melnotro.Designer.PtcCreo.HostLib.dll. It starts the add-in the way the host library does when Creo loads it (the
// entry class's static Start), and acts as the Creo user: runs a UI command as its ribbon button would, opens a
// model in a window, sets config options and the version, and reads back what the add-in registered or wrote.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;

namespace CreoStandIn
{
    public static class CreoSession
    {
        const string HostLib = "Melnotro.Designer.PtcCreo.HostLib.dll";

        /// <summary>The add-in's entry class, which the host library calls.</summary>
        public const string EntryClass = "CreoApp.CreoHost.MechatronicAddin";

        [DllImport(HostLib, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        static extern int CreoHost_RunCommand(string name);
        [DllImport(HostLib, CallingConvention = CallingConvention.Cdecl)]
        static extern int CreoHost_CommandCount();
        [DllImport(HostLib, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        static extern int CreoHost_CommandInfo(int index, StringBuilder buffer, int capacity);
        [DllImport(HostLib, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl)]
        static extern void CreoHost_RibbonFile(StringBuilder buffer, int capacity);
        [DllImport(HostLib, CallingConvention = CallingConvention.Cdecl)]
        static extern int CreoHost_NotificationActive(int type);
        [DllImport(HostLib, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern void CreoHost_SetVersion(string version);
        [DllImport(HostLib, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int CreoHost_OpenModel(string name, int type, string folder);
        [DllImport(HostLib, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int CreoHost_ModelParameter(string model, string parameter, StringBuilder buffer, int capacity);
        [DllImport(HostLib, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int ProConfigOptionSet(string name, string value);
        [DllImport(HostLib, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int CreoHost_AddFeature(string model, int modelType, int featureType, string name, string component, int componentType);
        [DllImport(HostLib, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int CreoHost_SetFeatureParameter(string model, int feature, string name, string value);
        [DllImport(HostLib, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int CreoHost_FeatureStatus(string model, int feature);
        [DllImport(HostLib, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int CreoHost_AddHarness(string assembly, string harness);
        [DllImport(HostLib, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int CreoHost_FeatureCount(string model);
        [DllImport(HostLib, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int CreoHost_FeatureInfo(string model, int index, out int type, StringBuilder name, int capacity);
        [DllImport(HostLib, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int CreoHost_SketchEntity(string model, int feature, int index, double[] values);
        [DllImport(HostLib, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern double CreoHost_SurfaceTransparency(string model, int feature);
        [DllImport(HostLib, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern double CreoHost_FeatureElementDouble(string model, int feature, int element);
        [DllImport(HostLib, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int CreoHost_ComponentPosition(string model, int feature, double[] matrix);
        [DllImport(HostLib, CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern long CreoHost_SurfaceDecal(string model, int feature, int back, byte[] image, long capacity);

        /// <summary>Calls the add-in's entry class (its static Start); its result, 0 when the add-in started.</summary>
        public static int StartAddin(Assembly addin)
        {
            var entry = addin.GetType(EntryClass, true);
            return (int)entry.GetMethod("Start", BindingFlags.Public | BindingFlags.Static).Invoke(null, null);
        }

        /// <summary>Calls the entry class's static Stop, as Creo does when it ends the add-in.</summary>
        public static void StopAddin(Assembly addin)
        {
            addin.GetType(EntryClass, true).GetMethod("Stop", BindingFlags.Public | BindingFlags.Static).Invoke(null, null);
        }

        /// <summary>Runs a UI command as its button does; the command's result, -1 when no such command exists.</summary>
        public static int RunCommand(string name) => CreoHost_RunCommand(name);

        /// <summary>The commands the add-in created: name, label and icon.</summary>
        public static IList<Tuple<string, string, string>> Commands
        {
            get
            {
                var list = new List<Tuple<string, string, string>>();
                int count = CreoHost_CommandCount();
                for (int i = 0; i < count; i++)
                {
                    var buffer = new StringBuilder(1024);
                    CreoHost_CommandInfo(i, buffer, buffer.Capacity);
                    var parts = buffer.ToString().Split('|');
                    list.Add(Tuple.Create(parts[0], parts[1], parts[2]));
                }
                return list;
            }
        }

        /// <summary>The ribbon definition file the add-in loaded, empty when none.</summary>
        public static string RibbonFile
        {
            get
            {
                var buffer = new StringBuilder(300);
                CreoHost_RibbonFile(buffer, buffer.Capacity);
                return buffer.ToString();
            }
        }

        /// <summary>Whether the add-in has a handler set for the notification type (the toolkit's number).</summary>
        public static bool IsNotificationActive(int type) => CreoHost_NotificationActive(type) != 0;

        public static void SetVersion(string version) => CreoHost_SetVersion(version);

        public static void SetOption(string name, string value) => ProConfigOptionSet(name, value);

        /// <summary>Opens the model (type 1 assembly, 2 part) in a window that becomes current; the window id.</summary>
        public static int OpenModel(string name, int type, string folder) => CreoHost_OpenModel(name, type, folder);

        /// <summary>
        /// Adds a feature (the toolkit's feature type number) to a model in session (type 1 assembly, 2 part), as the
        /// user makes one; a component feature (1000) places the model named component. The feature's id, -1 when a
        /// model is missing.
        /// </summary>
        public static int AddFeature(string model, int modelType, int featureType, string name, string component = null, int componentType = 0) =>
            CreoHost_AddFeature(model, modelType, featureType, name, component, componentType);

        /// <summary>Gives a feature a string parameter; false when the model or feature does not exist.</summary>
        public static bool SetFeatureParameter(string model, int feature, string name, string value) =>
            CreoHost_SetFeatureParameter(model, feature, name, value) == 0;

        /// <summary>A feature's status as the model tree shows it (0 active, 5 suppressed), -1 when it does not exist.</summary>
        public static int FeatureStatus(string model, int feature) => CreoHost_FeatureStatus(model, feature);

        /// <summary>Puts a harness part in session, belonging to the assembly; its model id, -1 when there is no such assembly.</summary>
        public static int AddHarness(string assembly, string harness) => CreoHost_AddHarness(assembly, harness);

        /// <summary>A model's features in the order they were made: id, the toolkit's feature type number and name.</summary>
        public static IList<Tuple<int, int, string>> Features(string model)
        {
            var list = new List<Tuple<int, int, string>>();
            int count = CreoHost_FeatureCount(model);
            for (int i = 0; i < count; i++)
            {
                var name = new StringBuilder(260);
                int id = CreoHost_FeatureInfo(model, i, out int type, name, name.Capacity);
                list.Add(Tuple.Create(id, type, name.ToString()));
            }
            return list;
        }

        /// <summary>
        /// The entities of a sketched feature's section, as its sketch shows them: the entity type (the toolkit's: 2 line,
        /// 3 centerline, 4 arc, 5 circle, 6 coordinate system) and its values (line x0 y0 x1 y1, arc cx cy start end
        /// radius, circle cx cy radius), in model units.
        /// </summary>
        public static IList<Tuple<int, double[]>> SketchEntities(string model, int feature)
        {
            var list = new List<Tuple<int, double[]>>();
            for (int i = 0; ; i++)
            {
                var values = new double[5];
                int type = CreoHost_SketchEntity(model, feature, i, values);
                if (type == 0)
                    return list;
                list.Add(Tuple.Create(type, values));
            }
        }

        /// <summary>The transparency the add-in gave a feature's surface (0 opaque, 1 invisible), -1 when it gave none.</summary>
        public static double SurfaceTransparency(string model, int feature) => CreoHost_SurfaceTransparency(model, feature);

        /// <summary>
        /// A double value of a feature's definition (the element of its tree with the toolkit's element id, e.g. an
        /// extrude's depth 434), in model units; 0 when the feature has no such element.
        /// </summary>
        public static double FeatureElementDouble(string model, int feature, int element) => CreoHost_FeatureElementDouble(model, feature, element);

        /// <summary>
        /// Where a component feature places its model: the toolkit's 4x4 transform (16 values, translation in 12..14,
        /// in the assembly's unit); null when the feature is no component.
        /// </summary>
        public static double[] ComponentPosition(string model, int feature)
        {
            var matrix = new double[16];
            return CreoHost_ComponentPosition(model, feature, matrix) == 0 ? matrix : null;
        }

        /// <summary>
        /// The decal a feature's front (or back) face carries: the image Creo took in from its file when it was set;
        /// null when the face has no texture.
        /// </summary>
        public static byte[] SurfaceDecal(string model, int feature, bool back)
        {
            long size = CreoHost_SurfaceDecal(model, feature, back ? 1 : 0, new byte[0], 0);
            if (size < 0)
                return null;
            var image = new byte[size];
            CreoHost_SurfaceDecal(model, feature, back ? 1 : 0, image, size);
            return image;
        }

        /// <summary>A model's string parameter, null when the model or the parameter does not exist.</summary>
        public static string ModelParameter(string model, string parameter)
        {
            var buffer = new StringBuilder(100);
            return CreoHost_ModelParameter(model, parameter, buffer, buffer.Capacity) == 0 ? buffer.ToString() : null;
        }
    }
}
