using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    /// <summary>
    /// Wraps a native 2D section (a sketch): its entities, constraints and dimensions, solving and
    /// dimensioning. Entities and dimensions are addressed by their integer ids in the section.
    /// </summary>
    public class ProSection : CreoApiObject
    {
        /// <summary>Which point of an entity a dimension or constraint refers to; passed to the native side as int.</summary>
        public enum SectionPointType
        {
            WHOLE = 0,
            START = 1,
            END = 2,
            CENTER = 3,
        }

        /// <summary>Shape of the section's entities, as the native side reports it.</summary>
        public enum ShapeType
        {
            EMPTY = 0,
            POINTS = 1,
            ONE_OPEN_LOOP = 2,
            ONE_CLOSED_LOOP = 3,
            MULTI_OPEN_LOOPS = 4,
            MULTI_CLOSED_LOOPS = 5,
            MIXED_LOOPS = 6,
        }

        /// <summary>An entity reference of a dimension or constraint: the entity id and the point of it.</summary>
        public class Reference
        {
            public int Id { get; set; }
            public SectionPointType PointType { get; set; }
        }

        delegate void IdCallBack(int id);

        const string LibraryName = "Melnotro.Designer.PtcCreo.HostLib.dll";

        [DllImport(LibraryName, EntryPoint = "ProSectionWrapper_Alloc", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ApiAlloc();
        [DllImport(LibraryName, EntryPoint = "ProSectionWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiFree(IntPtr section);
        [DllImport(LibraryName, EntryPoint = "ProSectionWrapper_ActiveGet", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ApiActiveGet();
        [DllImport(LibraryName, EntryPoint = "ProSectionWrapper_IntentManagerModeGet", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiIntentManagerModeGet(IntPtr section);
        [DllImport(LibraryName, EntryPoint = "ProSectionWrapper_IntentManagerModeSet", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiIntentManagerModeSet(IntPtr section, int mode);
        [DllImport(LibraryName, EntryPoint = "ProSectionWrapper_EpsilonSet", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiEpsilonSet(IntPtr section, double epsilon);
        [DllImport(LibraryName, EntryPoint = "ProSectionWrapper_EpsilonGet", CallingConvention = CallingConvention.Cdecl)]
        static extern double ApiEpsilonGet(IntPtr section);
        [DllImport(LibraryName, EntryPoint = "ProSectionWrapper_LocationGet", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiLocationGet(IntPtr section, double[] point);
        [DllImport(LibraryName, EntryPoint = "ProSectionWrapper_ShapeGet", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiShapeGet(IntPtr section);
        [DllImport(LibraryName, EntryPoint = "ProSectionWrapper_EntityAdd", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiEntityAdd(IntPtr section, IntPtr entity);
        [DllImport(LibraryName, EntryPoint = "ProSectionWrapper_EntityGet", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ApiEntityGet(IntPtr section, int entityId);
        [DllImport(LibraryName, EntryPoint = "ProSectionWrapper_EntityDelete", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiEntityDelete(IntPtr section, int entityId);
        [DllImport(LibraryName, EntryPoint = "ProSectionWrapper_EntityIdsGet", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiEntityIdsGet(IntPtr section, IdCallBack callBack);
        [DllImport(LibraryName, EntryPoint = "ProSectionWrapper_ConstraintIdsGet", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiConstraintIdsGet(IntPtr section, IdCallBack callBack);
        [DllImport(LibraryName, EntryPoint = "ProSectionWrapper_DimensionIdsGet", CallingConvention = CallingConvention.Cdecl)]
        static extern void ApiDimensionIdsGet(IntPtr section, IdCallBack callBack);
        [DllImport(LibraryName, EntryPoint = "ProSectionWrapper_EntityCoordEval", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiEntityCoordEval(IntPtr section, int entityId, double parameter, double[] point);
        [DllImport(LibraryName, EntryPoint = "ProSectionWrapper_EntityIsConstruction", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiEntityIsConstruction(IntPtr section, int entityId);
        [DllImport(LibraryName, EntryPoint = "ProSectionWrapper_EntityConstructionSet", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiEntityConstructionSet(IntPtr section, int entityId, int construction);
        [DllImport(LibraryName, EntryPoint = "ProSectionWrapper_EntityIsProjection", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiEntityIsProjection(IntPtr section, int entityId);
        [DllImport(LibraryName, EntryPoint = "ProSectionWrapper_EntityFromProjection", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiEntityFromProjection(IntPtr section, IntPtr selection);
        [DllImport(LibraryName, EntryPoint = "ProSectionWrapper_EntityReferenceGet", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ApiEntityReferenceGet(IntPtr section, int entityId);
        [DllImport(LibraryName, EntryPoint = "ProSectionWrapper_EntitySelectedGet", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ApiEntitySelectedGet(IntPtr section, int entityId, int pointType);
        [DllImport(LibraryName, EntryPoint = "ProSectionWrapper_Solve", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiSolve(IntPtr section);
        [DllImport(LibraryName, EntryPoint = "ProSectionWrapper_SolveRigid", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiSolveRigid(IntPtr section);
        [DllImport(LibraryName, EntryPoint = "ProSectionWrapper_Autodim", CallingConvention = CallingConvention.Cdecl)]
        static extern int ApiAutodim(IntPtr section);

        /// <summary>Wraps an existing section handle (a section model, or a section element's value).</summary>
        public ProSection(IntPtr handle) : base(handle, ApiFree)
        {
        }

        /// <summary>Allocates a new empty section.</summary>
        public ProSection() : base(ApiAlloc(), ApiFree)
        {
        }

        /// <summary>The section being sketched in the active window, null when none is.</summary>
        public static ProSection ActiveSection
        {
            get
            {
                IntPtr handle = ApiActiveGet();
                return handle == IntPtr.Zero ? null : new ProSection(handle);
            }
        }

        public bool IntentManagerMode
        {
            get { return ApiIntentManagerModeGet(Handle) != 0; }
            set { ApiIntentManagerModeSet(Handle, value ? 1 : 0); }
        }

        /// <summary>Geometry tolerance the section's solver works with.</summary>
        public double Epsilon
        {
            get { return ApiEpsilonGet(Handle); }
            set { ApiEpsilonSet(Handle, value); }
        }

        /// <summary>
        /// Placement of the section plane in the model: a 4x4 transform, row by row (16 values; [10] is the
        /// z part of the plane's normal, so it is positive when the section faces up).
        /// </summary>
        public double[] Location
        {
            get
            {
                double[] matrix = new double[16];
                ApiLocationGet(Handle, matrix);
                return matrix;
            }
        }

        public ShapeType Shape => (ShapeType)ApiShapeGet(Handle);

        /// <summary>Adds a copy of the entity to the section and returns its id in the section.</summary>
        public int AddEntity(ProEntity2D entity)
        {
            return ApiEntityAdd(Handle, entity.Handle);
        }

        public ProEntity2D GetEntity(int entityId)
        {
            return ProEntity2D.CreateFromHandle(ApiEntityGet(Handle, entityId));
        }

        public void RemoveEntity(int entityId)
        {
            ApiEntityDelete(Handle, entityId);
        }

        public List<int> GetEntitiesList() => CollectIds(ApiEntityIdsGet);

        public List<int> GetConstraintsList() => CollectIds(ApiConstraintIdsGet);

        public List<int> GetDimensionsList() => CollectIds(ApiDimensionIdsGet);

        List<int> CollectIds(Action<IntPtr, IdCallBack> idsGet)
        {
            var ids = new List<int>();
            // The delegate lives in this local for the whole synchronous native call.
            IdCallBack callBack = id => ids.Add(id);
            idsGet(Handle, callBack);
            return ids;
        }

        /// <summary>The point of the entity at the parameter (0 start, 1 end), in section coordinates (z 0).</summary>
        public Point3D EvaluateEntityCoord(int entityId, double parameter)
        {
            double[] point = new double[3];
            ApiEntityCoordEval(Handle, entityId, parameter, point);
            return new Point3D(point[0], point[1], point[2]);
        }

        public bool EntityIsConstruction(int entityId) => ApiEntityIsConstruction(Handle, entityId) != 0;

        public void SetEntityConstruction(int entityId, bool construction)
        {
            ApiEntityConstructionSet(Handle, entityId, construction ? 1 : 0);
        }

        public bool EntityIsProjection(int entityId) => ApiEntityIsProjection(Handle, entityId) != 0;

        /// <summary>Projects the selected geometry into the section and returns the new entity's id.</summary>
        public int CreateEntityFromProjection(ProSelection selection)
        {
            return ApiEntityFromProjection(Handle, selection.Handle);
        }

        /// <summary>The model geometry a projected entity was made from.</summary>
        public ProSelection EntityReferenceGet(int entityId)
        {
            IntPtr handle = ApiEntityReferenceGet(Handle, entityId);
            return handle == IntPtr.Zero ? null : new ProSelection(handle);
        }

        /// <summary>A selection of the entity's given point, as constraints take it.</summary>
        public ProSelection EntitySelectedGet(int entityId, SectionPointType pointType)
        {
            IntPtr handle = ApiEntitySelectedGet(Handle, entityId, (int)pointType);
            return handle == IntPtr.Zero ? null : new ProSelection(handle);
        }

        public ProError Solve() => (ProError)ApiSolve(Handle);

        public ProError SolveRigid() => (ProError)ApiSolveRigid(Handle);

        public ProError AutoDimension() => (ProError)ApiAutodim(Handle);
    }
}
