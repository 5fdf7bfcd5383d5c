/*
 * Prepares the OCC native layer once and turns IOccWrapper's out-parameter factory calls into
 * return values. InitializeOcc finds the folder of the loaded OCCWrapper.dll module and passes it
 * to NativeMethods.SetDllDirectory, then creates and disposes a ShapeManager. The occPath and
 * occInitialized fields hold that state between calls.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Media.Media3D;
using PCB;

namespace Melnotro.Designer.PcbDrawing
{
    public static class IOccWrapperHelper
    {

        /// <summary>
        /// Cached directory of OCCWrapper.dll; while it is empty, GetOccPath scans the process
        /// modules again on each call.
        /// </summary>
        private static string occPath = "";
        private static bool occInitialized = false;
        /// <summary>
        /// инициализирует OCC
        /// </summary>
		public static void InitializeOcc()
		{
			// Once the flag is set, later calls do nothing.
			if (!occInitialized)
			{
				SetOCCPath();
				var shapeManager = new OccProxy.ShapeManager();
				shapeManager.Dispose();
                occInitialized = true;
            }

		}
		


        /// <summary>
        /// определяет директорию, в которой находиться OCCWrapper
        /// </summary>
        private static string GetOccPath()
        {
			// The match is a case-insensitive test on the end of each module's file name. If no
			// module matches, the empty string is returned and the next call searches again.
			if (string.IsNullOrEmpty(occPath))
			{
				var occWrapper = IPCB_ServerInterfaceHelper.GetOccWrapper(GlobalVars.PCBServer);
				var thisProcess = Process.GetCurrentProcess();
				foreach (ProcessModule module in thisProcess.Modules)
				{
					if (module.FileName.EndsWith("OCCWrapper.dll", System.StringComparison.InvariantCultureIgnoreCase))
					{
						occPath = Path.GetDirectoryName(module.FileName);
						return occPath;
					}
				}
			}
			else
			{
				return occPath;
			}
            return occPath;
        }

        public static void SetOCCPath()
        {
            NativeMethods.SetDllDirectory(GetOccPath());
        }

        public static IPCB3D_Transformation CreateTransformation(this IOccWrapper occWrapper)
        {
            object obj;
            occWrapper.CreateTransformation(out obj);
            // The wrapper yields a plain object, and the as cast returns null if that object is
            // not an IPCB3D_Transformation.
            return obj as IPCB3D_Transformation;
        }

        public static IPCB3D_GeomTool CreateGeomTool(this IOccWrapper occWrapper)
        {
            IPCB3D_GeomTool geomTool = null;
            occWrapper.CreateGeomTool(out geomTool);
            return geomTool;
        }

        public static IPCB3D_ShapeTool CreateShapeTool(this IOccWrapper occWrapper)
        {
            IPCB3D_ShapeTool shapeTool = null;
            occWrapper.CreateShapeTool(out shapeTool);
            return shapeTool;
        }

        public static IOCCDocument CreateOccDocument(this IOccWrapper occWrapper)
        {
            IOCCDocument occDocument;
            occWrapper.CreateOccDocument(out occDocument);
            return occDocument;
        }
	}
}
