/*
 * Treats a Creo feature whose type number is 932 as an imported-geometry feature and lets callers
 * recognise one, re-wrap an existing feature, or create one from an external file. Creation goes
 * through native calls that return a feature handle; a zero handle comes back to the caller as
 * null, while CreateWithConvertedUnits also throws on a nonzero toolkit status. ImportData hands
 * out a ProImportFeatureData that holds a native data handle released through its own free
 * function, and reads the import type, source path and three flag attributes from it.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace CreoApp.CreoHost
{
    /// <summary>
    /// Adds only import-specific calls; every other feature operation comes from ProFeature.
    /// </summary>
    class ProImportFeature : ProFeature
    {
        #region static methods

        /// <summary>
        /// Values count up from NONE = 0 and are passed to native code as that int; for example
        /// PARASOLID is 16.
        /// </summary>
        public enum ProIntfType
        {
            NONE,
            NEUTRAL,
            NEUTRAL_FILE,
            IGES,
            STEP,
            VDA,
            SET,
            PDGS,
            CATIA,
            DESKTOP,
            ICEM,
            ACIS,
            DXF,
            CDRS,
            STL,
            VRML,
            PARASOLID,
            AI,
            CATIA_PART,
            UG,
            IDEAS_DESIGN,
            IDEAS_PACKAGE,
            PRODUCTVIEW,
            CATIA_PRODUCT,
            CATIA_CGR,
            JT,
            INVENTOR_PART,
            INVENTOR_ASM,
            NEUTRAL_PV,
            RHINO,
            IBL,
            PTS,
            CC,
            SW_PART,
            SW_ASM,
            SE_PART,
            SE_SHEETMETAL_PART,
            SE_ASM
        }

        public static bool IsImportFeature(ProFeature feature)
        {
            // An import feature is recognised only by its type number matching FeatureTypeId.
            return feature.FeatureType == FeatureTypeId;
        }

        public static ProImportFeature FromFeature(ProFeature feature)
        {
            // A feature of any other type gives null rather than an exception.
            if (feature.FeatureType != FeatureTypeId)
                return null;

            // The new wrapper is built from the owner handle, item type and id instead of reusing
            // the given feature's handle.
            return new ProImportFeature(feature.Owner.Handle, feature.ModelItemType, feature.ModelItemId);
        }

        public static ProImportFeature CreateFromFile(ProSolid model, string filename, ProIntfType fileType)
        {
            // No coordinate system is passed, so IntPtr.Zero goes in its place.
            IntPtr handle = ApiCreateFromFile(model.Handle, filename, (int)fileType, IntPtr.Zero);
            // A failed creation returns null rather than throwing.
            if (handle == IntPtr.Zero)
                return null;

            return new ProImportFeature(handle);
        }

        /// <summary>
        /// Create an import feature that converts units.
        /// Presumes the component units do not match the AD model units.
        /// This method is a workaround for integrating 3D data between mechanical and electrical domains where different units are expected.
        /// If this method succeeds and the geometry is created into the model, CCK (and integrated designs) will not require scaling.
        /// Everything is in the same units so everything is dimensionally in sync.
        /// The main CCK client, AD, is unit aware and 3D model data would not require retrofit to various models to get everything working.
        /// </summary>
        /// <returns>A new <c>ProImportFeature</c> or <c>null</c> if the operation failed.</returns>
        public static ProImportFeature CreateWithConvertedUnits(ProSolid model, string filename)
        {
            IntPtr handle;
            // The file type is fixed to PARASOLID, sent as 16; native code reports a toolkit
            // status and writes the new feature handle to the out parameter.
            int toolkitError = ApiCreateWithConvertedUnits(model.Handle, filename, (int)ProIntfType.PARASOLID, out handle);
            // A nonzero status throws, and its number appears in the message.
            if (toolkitError != 0)
                throw new InvalidOperationException(string.Format("Cannot import connector geometry with converted units (Creo Toolkit status {0}).", toolkitError));
            // A zero status with a zero handle still gives null, so callers must check both
            // outcomes.
            if (handle == IntPtr.Zero)
                return null;

            return new ProImportFeature(handle);
        }

        #endregion

        /// <summary>
        /// The feature type number that IsImportFeature and FromFeature compare with FeatureType.
        /// </summary>
        public const int FeatureTypeId = 932;

        public ProImportFeature(IntPtr handle) : base(handle) { }
        public ProImportFeature(IntPtr ownerModel, ProType type, int id) : base(ownerModel, type, id) { }

        public ProImportFeatureData ImportData
        {
            get
            {
                // Each read asks native code again and wraps the result in a new object; a zero
                // handle gives null.
                IntPtr dataHandle = ApiDataGet(Handle);
                if (dataHandle == IntPtr.Zero)
                    return null;

                return new ProImportFeatureData(dataHandle);
            }
        }

        public void RedefineSource(string filename, ProIntfType fileType)
        {
            // The file type goes in as its enum int; native code returns no status for the
            // redefine.
            ApiRedefineSource(Handle, filename, (int)fileType);
        }

        #region PInvoke

        /// <summary>
        /// CharSet.Unicode sends the file name as a UTF-16 string.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProImportfeatWrapper_CreateFromFile", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ApiCreateFromFile(IntPtr model, string filename, int fileType, IntPtr csys);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProImportfeatWrapper_CreateWithConvertedUnits", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiCreateWithConvertedUnits(IntPtr model, string filename, int fileType, out IntPtr feature);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProImportfeatWrapper_DataGet", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ApiDataGet(IntPtr feature);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProImportfeatWrapper_RedefineSource", CharSet=CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiRedefineSource(IntPtr feature, string filename, int fileType);
        
        #endregion
    }

    /// <summary>
    /// Owns a native import-data handle and releases it through ApiDelete, which is passed to the
    /// base class as the release function.
    /// </summary>
    class ProImportFeatureData : CreoApiObject
    {
        public ProImportFeatureData(IntPtr handle) : base(handle, ApiDelete) { }

        public ProImportFeature.ProIntfType ImportType
        {
            get
            {
                // The native int is cast straight to ProIntfType; 16 reads as PARASOLID.
                return (ProImportFeature.ProIntfType)ApiIntfTypeGet(Handle);
            }
        }

        /// <summary>
        /// Data path returned in wide characters. The max length is manually set to PRO_PATH_SIZE (260 chars).
        /// </summary>
        public string Path
        {
            get
            {
                StringBuilder path = new StringBuilder(260);
                ApiPathGet(Handle, path);
                return path.ToString();
            }
        }

        public bool JoinSurfacesAttribute
        {
            get
            {
                // Native code returns an unsigned value; any nonzero result reads as true, and the
                // two attributes below follow the same rule.
                return ApiJoinSurfacesGet(Handle) != 0;
            }
        }

        public bool AttemptMakeSolidAttribute
        {
            get
            {
                return ApiAttemptMakeSolidGet(Handle) != 0;
            }
        }

        public bool CutOrAddAttribute
        {
            get
            {
                return ApiCutOrAddGet(Handle) != 0;
            }
        }

        #region PInvoke

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProImportfeatDataWrapper_Create", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ApiCreate();
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProImportfeatDataWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiDelete(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProImportfeatDataWrapper_IntfTypeGet", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiIntfTypeGet(IntPtr handle);
        /// <summary>
        /// The path is written into a caller-supplied UTF-16 buffer; Path supplies one of 260
        /// characters.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProImportfeatDataWrapper_PathGet", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiPathGet(IntPtr handle, StringBuilder buffer);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProImportfeatDataWrapper_CSysGet", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ApiCSysGet();

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProImportfeatDataWrapper_JoinSurfacesGet", CallingConvention = CallingConvention.Cdecl)]
        static extern uint ApiJoinSurfacesGet(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProImportfeatDataWrapper_AttemptMakeSolidGet", CallingConvention = CallingConvention.Cdecl)]
        static extern uint ApiAttemptMakeSolidGet(IntPtr handle);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProImportfeatDataWrapper_CutOrAddGet", CallingConvention = CallingConvention.Cdecl)]
        static extern uint ApiCutOrAddGet(IntPtr handle);

        #endregion
    }
}
