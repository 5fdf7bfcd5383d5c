using System;
using System.Linq;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    public class ProExport
    {
        /// <summary>
        /// Global representation flags read by GetRepresentation on every export. Changing them
        /// affects all later exports in the process. The defaults select solids and shells only.
        /// </summary>
        public static bool ModelExportWireframe { get; set; } = false;
        public static bool ModelExportSurfaces { get; set; } = false;
        public static bool ModelExportSolid { get; set; } = true;
        public static bool ModelExportShells { get; set; } = true;

        /// <summary>
        /// Returns string.Empty when the format does not accept the flat-file configuration or the
        /// current representation flags. Returns "Ok" on success, or the exception message if the
        /// native write throws. The int returned by WriteFile is not inspected.
        /// </summary>
        public static string ToParasolid(ProSolid solid, ProSelection referenceCSys, string outputFile)
        {
            ExportType exportType = ExportType.PARASOLID;
            AssemblyConfiguration asmConfigType = AssemblyConfiguration.FLAT_FILE;
            // The support check runs before any native option objects are allocated, so an early
            // return here has nothing to free.
            if (!AssemblyConfigurationIsSupported(exportType, asmConfigType, outputFile))
            {
                return string.Empty;
            }

            BrepRepresentation brepRepresentation = GetRepresentation();
            // The representation is already allocated at this point, so it must be disposed before
            // the early return.
            if (!BrepRepresentationIsSupported(exportType, brepRepresentation))
            {
                 brepRepresentation.Dispose();
                return string.Empty;
            }

            Inclusion inclusion = new Inclusion();
            // Clears datums, blanked entities and faceted geometry from the export.
            inclusion.FlagsSet(false, false, false);

            // true requests automatic layer ids. No setup file is given.
            LayerOptions layerOptions = new LayerOptions(true);

            string result = "Ok";
            try
            {
                WriteFile(solid, exportType, outputFile, asmConfigType,
                    referenceCSys, brepRepresentation, inclusion, layerOptions);
            }
            catch (Exception ex)
            {
                result = ex.Message;
            }

            // Native objects are freed only after the write has finished or failed. None of them
            // may be disposed before WriteFile returns.
            brepRepresentation.Dispose();
            layerOptions.Dispose();
            inclusion.Dispose();

            return result;
        }

        /// <summary>
        /// Same return contract as ToParasolid: string.Empty if unsupported, "Ok" on success,
        /// otherwise the exception message. The support checks use the single-file assembly
        /// configuration. The write passes referenceCSys and the option objects built here to
        /// the full-option overload.
        /// </summary>
        public static string ToStep(ProSolid solid, ProSelection referenceCSys, string outputFile)
        {
            ExportType exportType = ExportType.STEP;
            AssemblyConfiguration asmConfigType = AssemblyConfiguration.SINGLE_FILE;
            if (!AssemblyConfigurationIsSupported(exportType, asmConfigType, outputFile))
            {
                return string.Empty;
            }

            BrepRepresentation brepRepresentation = GetRepresentation();
            if (!BrepRepresentationIsSupported(exportType, brepRepresentation))
            {
                brepRepresentation.Dispose();
                return string.Empty;
            }

            // Includes datums and excludes blanked and faceted geometry.
            Inclusion inclusion = new Inclusion(true, false, false);

            LayerOptions layerOptions = new LayerOptions(true);

            string result = "Ok";
            try
            {
                WriteFile(solid, exportType, outputFile, asmConfigType,
                    referenceCSys, brepRepresentation, inclusion, layerOptions);
            }
            catch (Exception ex)
            {
                result = ex.Message;
            }

            brepRepresentation.Dispose();
            layerOptions.Dispose();
            inclusion.Dispose();

            return result;
        }

        /// <summary>
        /// Full-option export. All option objects must still be alive, because only their handles
        /// are passed. The native int result is returned unchanged.
        /// </summary>
        public static int WriteFile(ProSolid solid, ExportType fileType, string outputFileName,
            AssemblyConfiguration assemblyConfig, ProSelection referenceCSys,
            BrepRepresentation brepRepresentation, Inclusion inclusion, LayerOptions layerOptions)
        {
            // A null referenceCSys becomes IntPtr.Zero, which the native side treats as the
            // model's default coordinate system.
            return Api3DFileWrite(solid.Handle, (int)fileType, outputFileName, (int)assemblyConfig,
                referenceCSys != null ? referenceCSys.Handle : IntPtr.Zero, /* If the reference coordinate system is NULL, 
                                                                             * the model's default coordinate system is used.
                                                                             */
                brepRepresentation.Handle, inclusion.Handle, layerOptions.Handle);
        }

        /// <summary>
        /// Exports a given solid model to an external file using the given default profile.
        /// </summary>
        /// <param name="solid">A handle to the 3D solid to be exported.</param>
        /// <param name="fileType">Output file type.</param>
        /// <param name="outputFileName">Output file name on a local computer.</param>
        public static int WriteFile(ProSolid solid, ExportType fileType, string outputFileName)
        {
            // Only the solid, the format and the file name are passed. All other settings come
            // from the default export profile.
            return Api3DFileWriteWithDefaultProfile(solid.Handle, (int)fileType, outputFileName);
        }

        /// <summary>
        /// Maps the native int result to bool: 0 means unsupported, and any non-zero value means
        /// supported. The file name is part of the check, not just the format and configuration.
        /// </summary>
        public static bool AssemblyConfigurationIsSupported(ExportType outputFormat, AssemblyConfiguration asmConfig, string outputFileName)
        {
            int boolResult = ApiAssemblyConfigurationIsSupported((int)outputFormat, (int)asmConfig, outputFileName);
            if (boolResult == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Returns true if the representation is supported by the output format.
        /// </summary>
        /// <param name="outputFormat">Output format.</param>
        /// <param name="brepFlags">Representation flags.</param>
        /// <returns></returns>
        public static bool BrepRepresentationIsSupported(ExportType outputFormat, BrepRepresentation brepFlags)
        {
            // Any non-zero native result counts as supported.
            int boolResult = ApiBrepRepresentationIsSupported((int)outputFormat, brepFlags.Handle);
            if (boolResult == 0)
                return false;
            return true;
        }

        /// <summary>
        /// Builds a new native representation from the static flags. The caller owns it and must
        /// dispose it. The fourth static flag is named Shells here and quilts in the constructor.
        /// </summary>
        private static BrepRepresentation GetRepresentation()
        {
            return new BrepRepresentation(ModelExportWireframe, ModelExportSurfaces, ModelExportSolid, ModelExportShells);
        }

        #region PASSIVE EXPORT NESTED CLASSES
        /// <summary>
        /// Owns a native B-rep representation flag set, freed by ApiBrepRepresentationFree.
        /// </summary>
        public class BrepRepresentation : CreoApiObject
        {
            /// <summary>
            /// Leaves the flags at whatever the native allocator initialises them to.
            /// </summary>
            public BrepRepresentation() : base(ApiBrepRepresentationAlloc(), new FreeHandleDelegate(ApiBrepRepresentationFree)) { }

            public BrepRepresentation(bool wireframe, bool surfaces, bool solid, bool quilts) :
                base(ApiBrepRepresentationAlloc(), new FreeHandleDelegate(ApiBrepRepresentationFree))
            {
                FlagsSet(wireframe, surfaces, solid, quilts);
            }

            public void FlagsSet(bool wireframe, bool surfaces, bool solid, bool quilts)
            {
                // Booleans are passed to native code as 1 or 0 ints.
                ApiBrepRepresentationFlagsSet(Handle, wireframe == true ? 1 : 0, surfaces == true ? 1 : 0, solid == true ? 1 : 0, quilts == true ? 1 : 0);
            }

            #region IMPORT API
            [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProExportWrapper_BrepRepresentationAlloc", CallingConvention = CallingConvention.Cdecl)]
            private static extern IntPtr ApiBrepRepresentationAlloc();

            [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProExportWrapper_BrepRepresentationFree", CallingConvention = CallingConvention.Cdecl)]
            private static extern void ApiBrepRepresentationFree(IntPtr brepFlags);

            [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProExportWrapper_BrepRepresentationFlagsSet", CallingConvention = CallingConvention.Cdecl)]
            private static extern void ApiBrepRepresentationFlagsSet(IntPtr brepFlags, int wireframe, int surfaces, int solid, int quilts);
            #endregion
        }

        /// <summary>
        /// Owns a native inclusion flag set controlling which entities an export includes.
        /// </summary>
        public class Inclusion : CreoApiObject
        {
            public Inclusion() : base(ApiInclusionAlloc(), new FreeHandleDelegate(ApiInclusionFree)) { }

            public Inclusion(bool includeDatums, bool includeBlanked, bool includeFacetted) :
                base(ApiInclusionAlloc(), new FreeHandleDelegate(ApiInclusionFree))
            {
                FlagsSet(includeDatums, includeBlanked, includeFacetted);
            }

            public void FlagsSet(bool includeDatums, bool includeBlanked, bool includeFacetted)
            {
                // Booleans are passed to native code as 1 or 0 ints.
                ApiInclusionFlagsSet(Handle, includeDatums == true ? 1 : 0, includeBlanked == true ? 1 : 0, includeFacetted == true ? 1 : 0);
            }

            #region IMPORT API
            [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProExportWrapper_InclusionAlloc", CallingConvention = CallingConvention.Cdecl)]
            private static extern IntPtr ApiInclusionAlloc();

            [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProExportWrapper_InclusionFree", CallingConvention = CallingConvention.Cdecl)]
            private static extern void ApiInclusionFree(IntPtr inclusion);

            [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProExportWrapper_InclusionFlagsSet", CallingConvention = CallingConvention.Cdecl)]
            private static extern void ApiInclusionFlagsSet(IntPtr inclusion, int include_datums, int include_blanked, int include_facetted);
            #endregion
        }

        /// <summary>
        /// Owns native layer export options, freed by ApiLayerOptionsFree.
        /// </summary>
        public class LayerOptions : CreoApiObject
        {
            public LayerOptions() : base(ApiLayerOptionsAlloc(), new FreeHandleDelegate(ApiLayerOptionsFree)) { }

            /// <summary>
            /// Both settings are optional. A null or empty setupFile leaves the native setup file
            /// unset.
            /// </summary>
            public LayerOptions(bool autoId = false, string setupFile = null) :
                base(ApiLayerOptionsAlloc(), new FreeHandleDelegate(ApiLayerOptionsFree))
            {
                // Auto ids are applied only when requested. No call is imported to clear them
                // afterwards.
                if (autoId == true)
                {
                    AutoidSet();
                }

                if (!string.IsNullOrEmpty(setupFile))
                {
                    ApiLayerOptionsSetupfileSet(Handle, setupFile);
                }
            }

            public void AutoidSet()
            {
                ApiLayerOptionsAutoidSet(Handle);
            }

            #region IMPORT API
            [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProExportWrapper_LayerOptionsAlloc", CallingConvention = CallingConvention.Cdecl)]
            private static extern IntPtr ApiLayerOptionsAlloc();

            [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProExportWrapper_LayerOptionsFree", CallingConvention = CallingConvention.Cdecl)]
            private static extern void ApiLayerOptionsFree(IntPtr layerOptions);

            [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProExportWrapper_LayerOptionsAutoidSet", CallingConvention = CallingConvention.Cdecl)]
            private static extern void ApiLayerOptionsAutoidSet(IntPtr layerOptions);

            /// <param name="layerSetupFile">Full path of the layer file setup.The file specified by setup_file 
            /// will be used for output. Its type is ".cfg". All layers in the model not inlcuded in the list specified 
            /// in the setup file won't be exported.
            /// For PDGS, VDA, and CADD export types it specifies a filename to use as layer setup. </param>
            [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProExportWrapper_LayerOptionsSetupfileSet", CallingConvention = CallingConvention.Cdecl, CharSet = CharSet.Unicode)]
            private static extern void ApiLayerOptionsSetupfileSet(IntPtr layerOptions, string layerSetupFile);
            #endregion
        }
        #endregion

        #region IMPORT API
        /// <summary>
        /// Strings are marshalled as UTF-16 to match the native wide-character path parameter.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProExportWrapper_3DFileWrite", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int Api3DFileWrite(IntPtr solid, int fileType, string outputFile,
                    int assemblyConfig, IntPtr referenceCSys, IntPtr brepRepresentation, IntPtr inclusion, IntPtr layerOptions);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProExportWrapper_3DFileWriteWithDefaultProfile", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int Api3DFileWriteWithDefaultProfile(IntPtr solid, int fileType, string outputFile);

        /// <summary>
        /// Also takes the output file name as UTF-16, as in the write calls.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProExportWrapper_AssemblyConfigurationIsSupported", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern int ApiAssemblyConfigurationIsSupported(int outputFormat, int asmConfig, string outputFile);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProExportWrapper_BrepRepresentationIsSupported", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ApiBrepRepresentationIsSupported(int outputFormat, IntPtr brepFlags);
        #endregion

        #region ENUMs

        /*! Export File Types*/
        public enum ExportType
        {
            /// <summary>
            /// Sent as int, with STEP starting at 1 and the rest following implicitly. Reordering
            /// or inserting members shifts every later value, including PARASOLID.
            /// </summary>
            STEP = 1,
            SET,
            VDA,
            IGES,
            CATIA,
            CATIA_MODEL,
            SAT,
            NEUTRAL,
            CADDS,
            CATIA_SESSION,
            PDGS,
            PARASOLID,
            UG,
            RESERVED,
            CATIA_PART,
            CATIA_PRODUCT,
            CATIA_CGR,
            JT,
            DXF,
            DWG,
            SW_PART,
            SW_ASSEM,
        }

        /*! Assembly Exportation Configurations*/
        public enum AssemblyConfiguration
        {
            /*! The assembly structure is disregarded, and the output is a single file. 
             * This also applies to all assembled views. The Assembled view refers to the geometry of separate model 
             * components transformed in the assembly coordinates. The model component does not get updated with the new coordinates. 
             * The assembled views are used for export of parts. Although there is no guarantee that the model 
             * meets the requirements of a part, in most cases this kind of view is acceptable. */
            FLAT_FILE = 0,

            /*! Export all geometry into a single assembly output file, preserving the sub-assemblies. 
             * Note that for certain outputs, this setting preserves sub-assembly structure, 
             * but includes all entities in the root file.
             * Use this for editing purposes. Import the resulting file back into the system to have a valid assembly. */
            SINGLE_FILE,

            /*! Export each component of the assembly into its own file. The top-level assembly is written without the geometry of its subordinated components, and with appropriate references to file names of its components. The directory of the export is automatically searched by the import operation, and any mounted subassemblies must be in this directory. */
            MULTI_FILES,

            /*! Export each part in it's own file. n assemblies, geometry of parts is transformed from assembly to part coordinates. The resuting part must be opened before it can be imported */
            ASSEMBLY_PARTS,
        }
        #endregion
    }
}
