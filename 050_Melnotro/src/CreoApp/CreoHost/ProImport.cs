/*
 * Imports Parasolid and STEP files into the host application through one native import call,
 * turning the returned native handle into a ProModel, or into null when the handle is zero. Both
 * enums are passed to that call by value, so their numbers must match what the native side
 * expects. ExportModelAsParasolid writes a model to a fixed folder under the common documents
 * folder and reuses an earlier export when one is already there.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    class ProImport
    {
        /// <summary>
        /// Returns a native model handle; the wrappers treat IntPtr.Zero as no model and wrap any
        /// other value in a ProModel.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl, EntryPoint = "ProImportWrapper_ModelWithOptionsCreate")]
        private static extern IntPtr ApiImportModel(string fullPathNameWithExtension, string fullProfilePathNameWithExtension, ProIntfImportType fileType, ProModel.MdlType modelType, ProImportRepType rep_type, string newModelName);
            
        /// <summary>
        /// UNDEFINED - Имя представления не определено, когда была выполнена операция получения параметров импорта
        /// MASTER - для импортируемых моделей это значение приведет к созданию первого представления модели с именем MASTER либо к установке следующего свободного индекса
        /// STRUCTURE - для импортируемых моделей это значение приведет к созданию представления STRUCTURE
        /// GRAPHICS - для импортируемых моделей это значение приведет к созданию представления GRAPHICS 
        /// </summary>
        public enum ProImportRepType
        {
            UNDEFINED = -1,
            MASTER = 0,
            STRUCTURE = 1,
            GRAPHICS = 2
        }

        /// <summary>
        /// Values run without gaps from 0 to 31 and are marshalled as their integers in the
        /// fileType argument.
        /// </summary>
        public enum ProIntfImportType
        {
            NONE = 0,
            IGES = 1,
            SET = 2,
            VDA = 3,
            NEUTRAL = 4,
            CADDS = 5,
            STEP = 6,
            STL = 7,
            VRML = 8,
            POLTXT = 9,
            CATIA = 10,
            CATIA_SESSION = 11,
            CATIA_MODEL = 12,
            DXF = 13,
            ACIS = 14,
            PARASOLID = 15,
            ICEM = 16,
            DESKTOP = 17,
            PDGS = 18,
            CATIA_PART = 19,
            CATIA_PRODUCT = 20,
            UG = 21,
            IDEAS_DESIGN = 22,
            IDEAS_PACKAGE = 23,
            PRODUCTVIEW = 24,
            CATIA_CGR = 25,
            JT = 26,
            SW_PART = 27,
            SW_ASSEM = 28,
            INVENTOR_PART = 29,
            INVENTOR_ASSEM = 30,
            CC = 31
        }

        private static String GetDefaultImportedModelsPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonDocuments), "Melnotro MCAD Imported Models");
        }

        private static string ExportModelAsParasolid(ProModel model, string destinationFolder)
        {
            var directory = model.DirectoryPath;
            // For a model displayed as "Bracket" the export base is the fixed folder plus
            // "Bracket_EX_", and the checked and returned path adds ".x_t".
            var srcFileName = Path.Combine(GetDefaultImportedModelsPath(), model.DisplayName + "_EX_");

            var exportFileName = srcFileName + ".x_t";

            // An existing file at that path is reused, so each display name is exported only the
            // first time.
            if (!File.Exists(exportFileName))
            {
                ProExport.ToParasolid(model.AsSolid(), null, srcFileName);
            }

            return exportFileName;
        }

        public static ProModel ImportParasolid(string displayName, string fullPathNameWithExtension, string fullProfilePathNameWithExtension)
        {
            // Parasolid input is imported as a part into a MASTER representation named by
            // displayName, with the given profile file.
            var res = ApiImportModel(
                fullPathNameWithExtension,
                fullProfilePathNameWithExtension,
                ProIntfImportType.PARASOLID,
                ProModel.MdlType.PRO_PART,
                ProImportRepType.MASTER,
                displayName);

            return res == IntPtr.Zero ? null : new ProModel(res);
        }

        public static ProModel ImportStep(string displayName, string fullPathNameWithExtension, string fileExtention)
        {
            // STEP input passes no profile and PRO_UNUSED in place of a concrete model type.
            var res = ApiImportModel(
                fullPathNameWithExtension,
                null,
                ProIntfImportType.STEP,
                ProModel.MdlType.PRO_UNUSED,
                ProImportRepType.MASTER,
                displayName);
            
            return res == IntPtr.Zero ? null : new ProModel(res);
        }
    }
}
