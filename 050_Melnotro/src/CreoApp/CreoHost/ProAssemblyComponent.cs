/*
 * Wraps one component of a Creo assembly, a component feature held by a native handle, and passes
 * its placement, constraints, type and status flags to and from the host library. An instance
 * comes from assembling a solid into an assembly with a transform, from an owner, type and id, or
 * from an existing feature handle that FromFeature checks. Positions and replacement placements
 * travel as flat arrays of 16 doubles. Constraints go out as an array of handles and come back
 * through a native callback. Replacement runs in two steps: CaptureReplacementPlacement records
 * the placement, then PrepareReplacementOccurrence uses it with a target model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    public class ProAssemblyComponent : ProFeature
    {
        /// <summary>
        /// Plain holder that pairs a model's type, file type and name, with no behavior of its own.
        /// </summary>
        public class ModelData
        {
            public ProModel.MdlType ModelType { get; set; }
            public ProModel.MdlfileType ModelFiletype { get; set; }
            public string ModelName { get; set; }
        }

        /// <summary>
        /// These numbers cross the native boundary as plain ints through TypeGet and TypeSet, so
        /// each member must keep its number; renaming a member does not change its meaning, but
        /// renumbering does.
        /// </summary>
        public enum CompTypes
        {
            NONE = 0,
            WORKPIECE = 1,
            REF_MODEL = 2,
            FIXTURE = 3,
            MOLD_BASE = 4,
            MOLD_COMP = 5,
            MOLD_ASSEM = 6,
            GEN_ASSEM = 7,
            CAST_ASSEM = 8,
            DIE_BLOCK = 9,
            DIE_COMP = 10,
            SAND_CORE = 11,
            CAST_RESULT = 12,
            FROM_MOTION = 13,
            NO_DEF_ASSUM = 14
        }
        
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ProAsmcompWrapper_Assemble(IntPtr assembly, IntPtr solidModel, double[] matrix);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern IntPtr ProAsmcompWrapper_MdlGet(IntPtr assemblyComponent);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
        static extern void ProAsmcompWrapper_FillFromMdl(IntPtr assemblyComponent, IntPtr templateModel);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern void ProAsmcompWrapper_Regenerate(IntPtr assemblyComponent);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern void ProAsmcompWrapper_PositionGet(IntPtr component, double[] matrix);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern void ProAsmcompWrapper_PositionSet(IntPtr component, IntPtr componentPath, double[] matrix);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int ProAsmcompWrapper_VisibilityGet(IntPtr componentPath, IntPtr simpRepresentation);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int ProAsmcompWrapper_TypeGet(IntPtr component, IntPtr topAssembly);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern void ProAsmcompWrapper_TypeSet(IntPtr component, IntPtr topAssembly, int type);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int ProAsmcompWrapper_IsBulkitem(IntPtr component);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int ProAsmcompWrapper_CaptureReplacementPlacement(IntPtr component, [Out] double[] placement);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int ProAsmcompWrapper_PrepareReplacementOccurrence(IntPtr component, IntPtr model, double[] placement, int checkOnly, out IntPtr recreated);

        /// <summary>
        /// The native side reports each constraint handle through the supplied delegate instead of
        /// returning an array.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern void ProAsmcompWrapper_ConstraintsGet(IntPtr component, IntPtr componentPath,
            EnumerateConstraintsDelegate callbackDelegate);

        delegate void EnumerateConstraintsDelegate(IntPtr constraint);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int ProAsmcompWrapper_ConstraintsSet(IntPtr assemblyComponent, IntPtr componentPath, IntPtr[] constraints, int countConstraints);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern void ProAsmcompWrapper_ConstrRemove(IntPtr assemblyComponent, int index);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int ProAsmcompWrapper_IsUnplaced(IntPtr component);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int ProAsmcompWrapper_IsPlaced(IntPtr component);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern void ProAsmcompWrapper_SetPlaced(IntPtr component, int isPlaced);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int ProAsmcompWrapper_IsSubstitute(IntPtr component);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int ProAsmcompWrapper_IsPackaged(IntPtr component);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int ProAsmcompWrapper_IsFrozen(IntPtr component);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int ProAsmcompWrapper_IsUnderconstrained(IntPtr component);
        
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", CallingConvention = CallingConvention.Cdecl)]
        static extern int ProAsmcompWrapper_IsFlexible(IntPtr component);
        
        /// <summary>
        /// This overload has a side effect: the solid is assembled into the assembly at the given
        /// matrix, and the base wrapper is then built from the returned handle.
        /// </summary>
        public ProAssemblyComponent(ProAssembly assembly, ProSolid solidModel, double[] matrix) : base(ProAsmcompWrapper_Assemble(assembly.Handle, solidModel.Handle, matrix))
        {
        }

        public ProAssemblyComponent(IntPtr ownerModel, ProType type, int id) : base(ownerModel, type, id)
        {
        }

        public ProAssemblyComponent(IntPtr handle) : base(handle)
        {
        }

        public static ProAssemblyComponent FromFeature(ProFeature componentFeature)
        {
            // Only features whose type equals the component feature code are wrapped, reusing the
            // same handle; any other feature yields null.
            if (componentFeature.FeatureType == (int)ProFeatureType.PRO_FEAT_COMPONENT)
                return new ProAssemblyComponent(componentFeature.Handle);
            return null;
        }

        public void SetConstraints(IEnumerable<ProComponentConstraint> constraints, ProAsmcomppath path = null)
        {
            // Constraint wrappers are reduced to their raw handles and sent with their count; an
            // empty sequence sends a zero-length array with count 0, and a null path is sent as a
            // zero handle.
            var array = new List<IntPtr>();
            foreach (var c in constraints)
                array.Add(c.Handle);
            ProAsmcompWrapper_ConstraintsSet(Handle, path == null ? IntPtr.Zero : path.Handle, array.ToArray(), array.Count);
        }

        internal int CaptureReplacementPlacement(out double[] placement)
        {
            // The 16-element array is allocated before the call and marked [Out], so the native
            // side fills it in place and the caller gets it back along with the native status.
            placement = new double[16];
            return ProAsmcompWrapper_CaptureReplacementPlacement(Handle, placement);
        }

        internal int PrepareReplacementOccurrence(ProSolid targetModel, double[] placement, bool checkOnly,
            out ProAssemblyComponent recreated)
        {
            recreated = null;
            // Bad placements are rejected with status -2 before any native call: a null array, a
            // length other than 16 such as 12, or any NaN or infinite entry.
            if (placement == null || placement.Length != 16 || placement.Any(value => double.IsNaN(value) || double.IsInfinity(value)))
            {
                return -2;
            }

            IntPtr handle;
            int status = ProAsmcompWrapper_PrepareReplacementOccurrence(
                Handle,
                targetModel.Handle,
                placement,
                checkOnly ? 1 : 0,
                out handle);
            // recreated is set only when the status is 0 and a nonzero handle came back; a status
            // of 0 with a zero handle still leaves it null.
            if (status == 0 && handle != IntPtr.Zero)
            {
                recreated = new ProAssemblyComponent(handle);
            }

            return status;
        }

        public IList<ProComponentConstraint> GetConstraints(ProAsmcomppath path = null)
        {
            var c = new List<ProComponentConstraint>();
            // The callback adds a wrapper for every nonzero handle it receives and skips zero
            // ones; the list holds whatever arrived by the time the native call returns, and del
            // stays referenced as a local for the length of that call.
            EnumerateConstraintsDelegate del = new EnumerateConstraintsDelegate((h) => { if (h != IntPtr.Zero) c.Add(new ProComponentConstraint(h)); });
            ProAsmcompWrapper_ConstraintsGet(Handle, path == null ? IntPtr.Zero : path.Handle, del);
            return c;
        }
        public void ConstraintRemove(int index)
        {
            ProAsmcompWrapper_ConstrRemove(Handle, index);
        }

        public void Regenerate()
        {
            ProAsmcompWrapper_Regenerate(Handle);
        }

        public void FillFromTemplateModel(ProModel model)
        {
            ProAsmcompWrapper_FillFromMdl(Handle, model.Handle);
        }

        public ProModel ComponentModel
        {
            get
            {
                // A zero model handle gives null; otherwise the model is wrapped as a general
                // ProModel.
                var mdl = ProAsmcompWrapper_MdlGet(Handle);
                return mdl == IntPtr.Zero ? null : new ProModel(mdl);
            }
        }
        /// <summary>
        /// Each flag converts the native int by treating any nonzero value as true, so 2 reads the
        /// same as 1.
        /// </summary>
        public bool IsBulkitem => ProAsmcompWrapper_IsBulkitem(Handle) != 0;
        public bool IsUnplaced => ProAsmcompWrapper_IsUnplaced(Handle) != 0;

        public bool IsIsPlaced
        {
            get => ProAsmcompWrapper_IsPlaced(Handle) != 0;
            // The setter sends 1 for true and 0 for false.
            set => ProAsmcompWrapper_SetPlaced(Handle, value ? 1 : 0);
        }

        public bool IsIsSubstitute => ProAsmcompWrapper_IsSubstitute(Handle) != 0;
        public bool IsIsPackaged => ProAsmcompWrapper_IsPackaged(Handle) != 0;
        public bool IsIsFrozen => ProAsmcompWrapper_IsFrozen(Handle) != 0;
        public bool IsIsUnderconstrained => ProAsmcompWrapper_IsUnderconstrained(Handle) != 0;
        public bool IsIsFlexible => ProAsmcompWrapper_IsFlexible(Handle) != 0;

        // returns the ProAssemblyComponent::CompTypes value
        public CompTypes GetComponentType(ProAssembly topAssembly)
        {
            // The native int is cast directly, so a number outside the enum still produces a
            // CompTypes value that has no named member.
            return (CompTypes)ProAsmcompWrapper_TypeGet(Handle, topAssembly.Handle);
        }

        public void SetComponentType(ProAssembly topAssembly, CompTypes compType)
        {
            ProAsmcompWrapper_TypeSet(Handle, topAssembly.Handle, (int)compType);
        }
        public bool Visibility(ProAsmcomppath componentPath)
        {
            // Visibility is asked of the path handle, not this component's own handle, with a zero
            // handle for the simplified representation.
            return ProAsmcompWrapper_VisibilityGet(componentPath.Handle, IntPtr.Zero) != 0;
        }
        public double[] Position
        {
            get
            {
                // Each read allocates and fills a new 16-element array, so editing the returned
                // array does not move the component until it is assigned back through the setter.
                var pos = new double[16];
                ProAsmcompWrapper_PositionGet(Handle, pos);
                return pos;
            }
            set
            {
                // An array of any length other than 16 is ignored without error, and a null value
                // throws on the Length check; an accepted array is sent with a zero component
                // path.
                if (value.Length != 16)
                    return;
                ProAsmcompWrapper_PositionSet(Handle, IntPtr.Zero, value);
            }
        }
    }
}
