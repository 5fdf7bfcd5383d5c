/*
 * Wraps one native Creo feature, identified by its handle, and forwards each property read and
 * operation to an exported function of the host library through P/Invoke. Element trees come out
 * of ElemtreeExtract as ProElement objects that release themselves through this feature; after
 * editing they go back through Redefine, as ChangeName does. Geometry visiting has native code
 * call a static callback, and a static inspector field routes each call to the feature that
 * started the visit, so visits must not overlap. Suppress and Resume turn a nonzero toolkit status
 * into an exception; the other calls return no status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace CreoApp.CreoHost
{
    public class ProFeature : ProModelitem
    {
        #region status definitions from pfcutil.h TMP_FEAT_STATE
        /// <summary>
        /// Single-bit masks matching the bits of Statusflags, so a state is tested by AND-ing the
        /// flags with one mask; for example flags 0x84 contain StateFailed (0x80) and
        /// StateTabSuppressed (0x04).
        /// </summary>
        private const int StateInvalid = 0x00;
        private const int StateInactive = 0x01;
        private const int StateActive = 0x02;
        private const int StateTabSuppressed = 0x04;
        private const int StateSimpRepSupressed = 0x08;
        private const int StateProgSupperessed = 0x10;
        private const int StateSuppressed = 0x20;
        private const int StateUnregenerated = 0x40;
        private const int StateFailed = 0x80;
        private const int StateChildOfFailed = 0x0100;
        private const int StateChildOfExtFailed = 0x0200;
        #endregion

        /// <summary>
        /// Feature type
        /// </summary>
        public int FeatureType
        {
            get
            {
                // Returns the raw native type number with no mapping; ProImportFeature compares it
                // with its FeatureTypeId.
                return ApiFeattypeGet(Handle);
            }
        }

        /// <summary>
        /// Values are cast straight from the native int, so -1 marks an invalid result and 1 marks
        /// a group member.
        /// </summary>
        public enum GroupStatus
        {
            PRO_GROUP_INVALID = -1,
            PRO_GROUP_NONE = 0,
            PRO_GROUP_MEMBER = 1
        }

        public GroupStatus StatusGroup
        {
            get
            {
                // The cast does not check the range; a native value outside -1..1 becomes an
                // unnamed GroupStatus value.
                return (GroupStatus)ApiGroupStatusGet(Handle);
            }
        }

        /// <summary>
        /// Cast directly from the native int; for example a native 2 reads as PRO_PATTERN_MEMBER.
        /// </summary>
        public enum PatternStatus
        {
            PRO_PATTERN_INVALID = -1,
            PRO_PATTERN_NONE = 0,
            PRO_PATTERN_LEADER = 1,
            PRO_PATTERN_MEMBER = 2,
            PRO_PATTERN_HEADER = 3
        }

        public PatternStatus StatusPattern
        {
            get
            {
                return (PatternStatus)ApiPatternStatusGet(Handle);
            }
        }

        /// <summary>
        /// The feature pattern table. This table stores
        /// information on the feature pattern.
        /// </summary>
        public ProPattern Pattern
        {
            get
            {
                // Each read allocates a new native pattern through ProPattern's constructor, and
                // native code then fills it for this feature, so callers get a separate object
                // every time.
                var pattern = new ProPattern();
                ApiPatternGet(Handle, pattern.Handle);
                return pattern;
            }
        }

        /// <summary>
        /// Gets feature subtype
        /// </summary>
        public string SubType
        {
            get
            {
                // The capacity of 300 characters is the only buffer space handed to native code
                // for the subtype text.
                StringBuilder subtype = new StringBuilder(300);
                ApiSubtypeGet(Handle, subtype);
                return subtype.ToString();
            }
        }

        public string FeatureTypeName
        {
            get
            {
                // Same 300-character buffer scheme as SubType, filled in UTF-16 because the import
                // uses CharSet.Unicode.
                var typeName = new StringBuilder(300);
                ApiTypenameGet(Handle, typeName);
                return typeName.ToString();
            }
        }

        public int NumSections
        {
            get
            {
                return ApiNumSectionsGet(Handle);
            }
        }


        /// <summary>
        /// sectionNumber is passed to native code unchanged; NumSections gives the count to choose
        /// from.
        /// </summary>
        public ProSection GetSectionCopy(int sectionNumber)
        {
            // A new empty ProSection supplies the target handle that native code copies the
            // section into.
            var section = new ProSection();
            ApiSectionCopy(Handle, sectionNumber, section.Handle);
            return section;
        }

        public void SetReadonly()
        {
            ApiReadonlySet(Handle);
        }

        public void UnsetReadonly()
        {
            // Unset the read only flag.  To do this we need to retrieve the ownerSolid of this feature
            ApiReadonlyUnset(Owner.Handle);
        }


        /// <summary>
        /// Gets internal status flags. This number should be passed to ProFlagsWordbitsGet.
        /// The bits values are from TMP_FEAT_STATE enum declared in pfcutil.h
        /// </summary>
        public UInt32 Statusflags
        {
            get
            {
                // Returns the raw unsigned bit word; the State constants above give the masks for
                // its bits.
                return ApiStatusflagsGet(Handle);
            }
        }

        /// <summary>
        /// Members without explicit values count up from INVALID, so ACTIVE is 0, INACTIVE 1 and
        /// UNREGENERATED 6; a native 5 therefore reads as SUPPRESSED.
        /// </summary>
        public enum Status
        {
            INVALID = -1,
            ACTIVE,
            INACTIVE,
            FAMTAB_SUPPRESSED,
            SIMP_REP_SUPPRESSED,
            PROG_SUPPRESSED,
            SUPPRESSED,
            UNREGENERATED
        }

        public Status FeatureStatus
        {
            get
            {
                return (Status)ApiStatusGet(Handle);
            }
        }

        public bool IsIncomplete
        {
            get
            {
                // Native code answers with an int, and any nonzero value reads as true; the two
                // properties below follow the same rule.
                return (ApiIsIncomplete(Handle) != 0);
            }
        }

        public bool IsReadonly
        {
            get
            {
                return (ApiIsReadonly(Handle) != 0);
            }
        }

        public bool IsEmbedded
        {
            get
            {
                return (ApiIsEmbedded(Handle) != 0);
            }
        }

        /// <summary>
        /// Create options.
        /// </summary>
        public enum CreateOptions
        {
            /// <summary>
            /// PFC_NO_OPTS
            /// </summary>
            NO_OPTS,
            /// <summary>
            /// Values continue from NO_OPTS = 0 up to ALLOW_CONFIRM = 7 and are passed to native
            /// code as that plain int.
            /// </summary>
            DEFINE_MISS_ELEMS,
            INCOMPLETE_FEAT,
            FIX_MODEL_ON_FAIL,
            DO_NOT_DISPLAY,
            CALLED_FROM_TK,
            UNDO_IF_FAIL,
            ALLOW_CONFIRM
        }

        /// <summary>
        /// PRO_E_FEATURE_TREE array element has description of the feature parameters.
        ///  It cannot be directly extracted with ProModelitemReadNtraverse.
        ///  Only ProFeatureElemtreeExtract provides the PRO_E_FEATURE_TREE array element.
        /// </summary>
        /// <returns>A feature tree root element</returns>
        public ProElement ElemtreeExtract()
        {
            // The pointer is not checked, and FreeExtractedElemtree is handed to the element so it
            // can release the tree through this feature.
            var ptr = ApiElemtreeExtract(Handle);
            return new ProElement(ptr, FreeExtractedElemtree);
        }

        /// <summary>
        /// Extracts feature element tree and status code
        /// </summary>
        /// <param name="toolkitCode">A toolkit status code returned from ProFeatureElemtreeExtract</param>
        /// <returns>The feature element tree root</returns>
        public ProElement ElemtreeExtract(out int toolkitCode)
        {
            // toolkitCode is set by native code whether or not a tree comes back.
            IntPtr elemTreePtr = ApiElemtreeExtractWithStatus(Handle, out toolkitCode);
            // A zero pointer means no tree was extracted; the caller gets null and reads the
            // reason from toolkitCode.
            if (elemTreePtr == IntPtr.Zero)
                return null;
            return new ProElement(elemTreePtr, FreeExtractedElemtree);
        }

        public void FreeExtractedElemtree(IntPtr elementTreeHandle)
        {
            // Releases the tree through this feature's handle, which is why ElemtreeExtract passes
            // this method rather than a standalone free.
            ApiFreeExtractedElemtree(Handle, elementTreeHandle);
        }

        public void Redefine(ProElement featureTreeRoot, CreateOptions options = CreateOptions.NO_OPTS)
        {
            // The options enum is passed as its int value, 0 when the default NO_OPTS is used.
            ApiWithoptionsRedefine(Handle, featureTreeRoot.Handle, (int)options);
        }

        public void Remove()
        {
            // Removes only this feature; RemoveAll sends a batch of ids in one call.
            ApiRemove(Handle);
        }

        /// <summary>
        /// Every feature is removed from the owner of the first item, so all items must belong to
        /// one model; an empty list returns without any native call.
        /// </summary>
        public static void RemoveAll(List<ProFeature> features)
        {
            int count = features.Count;
            if (count == 0)
                return;

            var owner = features.First().Owner.Handle;
            var handles = new int[count];
            // The native call takes model item ids, not handles; features with ids 40, 41 and 57
            // give the array [40, 41, 57] and a count of 3.
            for (int i = 0; i < count; ++i)
                handles[i] = features[i].ModelItemId;

            ApiRemove(owner, handles, count);
        }

        public void Suppress(int regenFlags = 0)
        {
            int status = ApiSuppress(Handle, regenFlags);
            // Any nonzero toolkit status becomes an InvalidOperationException whose message
            // carries the status number.
            if (status != 0)
                throw new InvalidOperationException("Feature suppress failed with toolkit status " + status);
        }

        public void Resume(int regenFlags = 0)
        {
            int status = ApiResume(Handle, regenFlags);
            if (status != 0)
                throw new InvalidOperationException("Feature resume failed with toolkit status " + status);
        }

        /// <summary>
        /// The parameterless form exists so native calls can fill its handle, as
        /// ProPattern.GetLeader and GetHeader do.
        /// </summary>
        public ProFeature() { }
        public ProFeature(IntPtr handle) : base(handle) { }

        /// <summary>
        /// Native code creates the feature from the element tree and returns its handle; a null
        /// component path is sent as IntPtr.Zero.
        /// </summary>
        public ProFeature(ProModel model, ProElement featureTreeRoot, CreateOptions options, ProAsmcomppath path = null)
            : base(ApiWithoptionsCreate(model.Handle, featureTreeRoot.Handle, (int)options, path == null ? IntPtr.Zero : path.Handle))
        {
        }

        public ProFeature(IntPtr ownerModel, ProType type, int id) : base(ownerModel, type, id) { }

        #region export available only since Granite Release 9

        /// <summary>
        /// Signature of the callback native code calls once for each visited geometry item, passing
        /// the owner model, item type and id.
        /// </summary>
        private delegate void GeomItemVisitCallbackInternal(IntPtr ownerModel, int type, int id);

        public IEnumerable<ProGeometryItem> GetGeometryItems(ProType type)
        {
            // Sets the static inspector before visiting so that DefaultVisitAction adds items to
            // this feature.
            inspector = this;
            geometryItems.Clear();
            VisitGeometryItems(this, type);
            // Returns the instance's own list, not a copy, so a later call on the same feature
            // clears and refills the collection returned earlier.
            return geometryItems;
        }

        #endregion

        #region helper methods

        public List<ProFeature> GetChildrenFeatures()
        {
            // Native code gets a buffer of 16 ids and returns how many children it reports; the
            // loop reads that many entries.
            const int MaxChildrenCount = 16;

            var childrenArray = new int[MaxChildrenCount];
            int childrenCount = ApiChildrenGet(Handle, childrenArray, MaxChildrenCount);

            var childrenStack = new List<ProFeature>();

            for (int i = 0; i < childrenCount; i++)
            {
                // Children are looked up as PRO_FEATURE items in the owner model by id.
                var modelItem = Owner.GetModelItemById(ProType.PRO_FEATURE, childrenArray[i]);
                // A lookup whose type is not PRO_FEATURE adds null, so the list can hold null
                // entries alongside real features.
                var childFeature = (modelItem.ModelItemType == ProType.PRO_FEATURE) ? new ProFeature(modelItem.Handle) : null;
                childrenStack.Add(childFeature);
            }

            return childrenStack;
        }

        public void ChangeName(string newName)
        {
            // Renaming goes through a full redefine: extract the tree, set the name element's wide
            // string, then send the tree back.
            var featureTree = ElemtreeExtract();
            featureTree.GetChildById(ProElementId.PRO_E_STD_FEATURE_NAME).WideStringValue = newName;
            Redefine(featureTree, CreateOptions.NO_OPTS);
        }

        /// <summary>
        /// Static because it is the delegate native code calls; it forwards each item to whichever
        /// feature set the inspector last.
        /// </summary>
        static private void DefaultVisitAction(IntPtr ownerSolid, int type, int id)
        {
            inspector.AddFisitedFeature(ownerSolid, (ProType)type, id);
        }

        static private void VisitGeometryItems(ProFeature feature, ProType type)
        {
            // The delegate is held in a local for the duration of the synchronous native visit.
            GeomItemVisitCallbackInternal callback = DefaultVisitAction;
            ApiGeomitemVisit(feature.Handle, (int)type, callback);
        }

        /// <summary>
        /// Shared by every ProFeature instance and set by GetGeometryItems before each visit.
        /// </summary>
        static private ProFeature inspector;

        /// <summary>
        /// Collected geometry for this instance, cleared at the start of each GetGeometryItems
        /// call.
        /// </summary>
        private List<ProGeometryItem> geometryItems = new List<ProGeometryItem>();

        private void AddFisitedFeature(IntPtr ownerSolid, ProType type, int id)
        {
            // Each visited item becomes a ProGeometryItem built from the owner model, type and id
            // that native code reported.
            var geomItem = new ProGeometryItem(ownerSolid, type, id);
            geometryItems.Add(geomItem);
        }
        #endregion
        #region PInvoke

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProFeatureWrapper_WithoptionsCreate", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ApiWithoptionsCreate(IntPtr model, IntPtr featureTree, int createOption, IntPtr path);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProFeatureWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiDelete(IntPtr handle);

        /// <summary>
        /// Single-feature delete; the overload below with the same managed name maps to the batch
        /// DeleteMany entry point.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProFeatureWrapper_Delete", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiRemove(IntPtr feature);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProFeatureWrapper_Suppress", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ApiSuppress(IntPtr feature, int regenFlags);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProFeatureWrapper_Resume", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ApiResume(IntPtr feature, int regenFlags);

        /// <summary>
        /// ids must hold at least count entries; RemoveAll builds the array to exactly that length.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProFeatureWrapper_DeleteMany", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiRemove(IntPtr owner, int[] ids, int count);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProFeatureWrapper_ElemtreeExtract", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ApiElemtreeExtract(IntPtr feature);

        /// <summary>
        /// Returns the tree pointer and also writes the toolkit status to the out parameter.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProFeatureWrapper_ElemtreeExtractWithStatus", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ApiElemtreeExtractWithStatus(IntPtr feature, out int toolkitCode);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProFeatureWrapper_FreeExtractedElemtree", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiFreeExtractedElemtree(IntPtr feature, IntPtr elementTree);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProFeatureWrapper_WithoptionsRedefine", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiWithoptionsRedefine(IntPtr feature, IntPtr featureTree, int createOption);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProFeatureWrapper_FeattypeGet", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ApiFeattypeGet(IntPtr feature);

        /// <summary>
        /// CharSet.Unicode makes the StringBuilder marshal as a UTF-16 buffer for native code to
        /// write into.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProFeatureWrapper_SubtypeGet", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiSubtypeGet(IntPtr feature, StringBuilder subtype);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProFeatureWrapper_TypenameGet", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiTypenameGet(IntPtr feature, StringBuilder typename);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProFeatureWrapper_NumSectionsGet", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ApiNumSectionsGet(IntPtr feature);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProFeatureWrapper_SectionCopy", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiSectionCopy(IntPtr feature, int sectionNumber, IntPtr section);

        /// <summary>
        /// Declared as uint so that all 32 flag bits come through without a sign.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProFeatureWrapper_StatusflagsGet", CallingConvention = CallingConvention.Cdecl)]
        private static extern uint ApiStatusflagsGet(IntPtr feature);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProFeatureWrapper_StatusGet", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ApiStatusGet(IntPtr feature);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProFeatureWrapper_IsIncomplete", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ApiIsIncomplete(IntPtr feature);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProFeatureWrapper_IsReadonly", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ApiIsReadonly(IntPtr feature);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProFeatureWrapper_IsEmbedded", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ApiIsEmbedded(IntPtr feature);

        /// <summary>
        /// The delegate is marshalled as a function pointer and called synchronously during the
        /// visit.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProFeatureWrapper_GeomitemVisit", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiGeomitemVisit(IntPtr feature, int geomItemtype, GeomItemVisitCallbackInternal callbackDelegate);

        /// <summary>
        /// SizeParamIndex 2 tells the marshaller that maxChildrenCount gives the array length.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProFeatureWrapper_ChildrenGet", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ApiChildrenGet(IntPtr feature, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 2)] int[] childrenIds, int maxChildrenCount);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProFeatureWrapper_PatternStatusGet", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ApiPatternStatusGet(IntPtr feature);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProFeatureWrapper_GroupStatusGet", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ApiGroupStatusGet(IntPtr feature);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProFeatureWrapper_PatternGet", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiPatternGet(IntPtr feature, IntPtr pattern);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProFeatureWrapper_ReadonlySet", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiReadonlySet(IntPtr feature);

        /// <summary>
        /// Takes the owner solid rather than the feature, matching the call in UnsetReadonly.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProFeatureWrapper_ReadonlyUnset", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiReadonlyUnset(IntPtr ownerSolid);
        #endregion
    }
}
