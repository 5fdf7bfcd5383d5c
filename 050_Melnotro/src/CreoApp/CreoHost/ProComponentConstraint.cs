/*
 * Wraps a native assembly component constraint held by handle, and every member forwards that
 * handle through a P/Invoke call into the host library. Enum values cross the boundary as plain
 * ints. Reading the assembly reference works through a callback: the native side reports the
 * selection and datum side into instance fields, and GetAssemblyReference reads them back after
 * the call returns.
 */
using System;
using System.Runtime.InteropServices;

namespace CreoApp.CreoHost
{
    public class ProComponentConstraint : CreoApiObject
    {
        /// <summary>
        /// Allocates a fresh native constraint and gives the base class ApiFree as the routine that
        /// releases it.
        /// </summary>
        public ProComponentConstraint() : base(ApiAlloc(), new FreeHandleDelegate(ApiFree)) { }
        /// <summary>
        /// Wraps an existing handle but attaches the same ApiFree delegate as the allocating
        /// constructor.
        /// </summary>
        public ProComponentConstraint(IntPtr handle) : base(handle, new FreeHandleDelegate(ApiFree)) { }

        public Constraint ConstraintType
        {
            // The native int is cast directly, so a value with no matching Constraint member still
            // comes back without error.
            get { return (Constraint)ApiTypeGet(Handle); }
            set { ApiTypeSet(Handle, (int)value); }
        }

        /// <summary>
        /// Write-only: there is no native getter import, so the offset cannot be read back through
        /// this class.
        /// </summary>
        public double Offset
        {
            set { ApiOffsetSet(Handle, value); }
        }

        /// <summary>
        /// Sets the assembly reference of the constraint.
        /// </summary>
        /// <param name="reference">The reference.</param>
        /// <param name="datumSide">Use DatumSide.YELLOW or DatumSide.RED, DatumSide.NONE remains undefined.</param>
        public void SetAssemblyReference(ProSelection reference, DatumSide datumSide)
        {
            // The reference must be non-null, because its Handle is read before the native call.
            ApiAsmreferenceSet(Handle, reference.Handle, (int)datumSide);
        }

        public void SetComponentReference(ProSelection reference, DatumSide datumSide)
        {
            // Mirrors SetAssemblyReference for the component side and likewise dereferences the
            // reference.
            ApiComreferenceSet(Handle, reference.Handle, (int)datumSide);
        }

        /// <summary>
        /// These two fields are written only by the callback and keep the values from the most
        /// recent call, starting at 0 and IntPtr.Zero.
        /// </summary>
        private int datumSideForAssemblyReference;
        private IntPtr proSelectionForAssemblyReference;
        public ProSelection GetAssemblyReference(out int datumSide)
        {
            // The callback must run during this call for the fields to be current; otherwise the
            // values from an earlier call, or the initial zero values, are returned.
            ApiAsmreferenceGet(Handle, DefaultVisitActionForAssemblyReference);
            // The side is returned as a raw int, which maps onto DatumSide as -1 RED, 0 NONE and 1
            // YELLOW.
            datumSide = datumSideForAssemblyReference;
            return new ProSelection(proSelectionForAssemblyReference);
        }
        private void DefaultVisitActionForAssemblyReference(IntPtr proSelection, int datumSide)
        {
            proSelectionForAssemblyReference = proSelection;
            datumSideForAssemblyReference = datumSide;
        }

        /// <summary>
        /// Its signature matches what the native getter invokes: a raw selection pointer plus an
        /// int side.
        /// </summary>
        private delegate void ProConstraintSelectionCallbackInternal(IntPtr proSelection, int datumSide);
        public delegate void ProConstraintSelectionGetHandler(ProSelection proSelection, int datumSide);

        #region API IMPORT
        /// <summary>
        /// Every import targets the same host library with Cdecl and binds by EntryPoint, so the C#
        /// method names can differ from the exported names.
        /// </summary>
        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProAsmcompconstraintWrapper_Alloc", CallingConvention = CallingConvention.Cdecl)]
        private static extern IntPtr ApiAlloc();

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProAsmcompconstraintWrapper_Free", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiFree(IntPtr componentConstraint);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProAsmcompconstraintWrapper_TypeSet", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiTypeSet(IntPtr componentConstraint, int constraintType);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProAsmcompconstraintWrapper_TypeGet", CallingConvention = CallingConvention.Cdecl)]
        private static extern int ApiTypeGet(IntPtr componentConstraint);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProAsmcompconstraintWrapper_AsmreferenceSet", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiAsmreferenceSet(IntPtr componentConstraint, IntPtr assemblySelection, int datumside);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProAsmcompconstraintWrapper_AsmreferenceGet", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiAsmreferenceGet(IntPtr componentConstraint, ProConstraintSelectionCallbackInternal callbackDelegate);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProAsmcompconstraintWrapper_ComreferenceSet", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiComreferenceSet(IntPtr componentConstraint, IntPtr componentSelection, int datumside);

        [DllImport("Melnotro.Designer.PtcCreo.HostLib.dll", EntryPoint = "ProAsmcompconstraintWrapper_OffsetSet", CallingConvention = CallingConvention.Cdecl)]
        private static extern void ApiOffsetSet(IntPtr componentConstraint, double offset);
        #endregion API IMPORT

        #region Constraint Enum
        /// <summary>
        /// Members after MATE count up implicitly in declaration order, and that position is the
        /// int sent to the native side; for example, ALIGN is 2 and SRF_NORMAL is 34. Reordering or
        /// inserting members changes these values.
        /// </summary>
        public enum Constraint
        {
            MATE = 0,
            MATE_OFF,
            ALIGN,
            ALIGN_OFF,
            INSERT,
            ORIENT,
            CSYS,
            TANGENT,
            PNT_ON_SRF,
            EDGE_ON_SRF,
            DEF_PLACEMENT,
            SUBSTITUTE,
            PNT_ON_LINE,
            FIX,
            AUTO,
            ALIGN_ANG_OFF,
            MATE_ANG_OFF,
            CSYS_PNT,
            LINE_NORMAL,
            LINE_COPLANAR,
            LINE_PARL,
            LINE_DIST,
            PNT_DIST,
            INSERT_NORM,
            INSERT_PARL,
            PNT_ON_LINE_DIST,
            PNT_ON_SRF_DIST,
            EDGE_ON_SRF_DIST,
            EDGE_ON_SRF_ANG,
            EDGE_ON_SRF_NORMAL,
            ALIGN_NODEP_ANGLE,
            MATE_NODEP_ANGLE,
            LINE_ANGLE,
            EDGE_ON_SRF_PARL,
            SRF_NORMAL,
        }
        #endregion Constraint Enum

        #region DatumSide Enum
        /// <summary>
        /// Values are explicit, so they stay fixed if members are reordered; they are cast to int
        /// unchanged for the set calls.
        /// </summary>
        public enum DatumSide
        {
            /*! Orients towards the red direction. Used with surface-to-surface orientation.*/
            RED = -1,
            /*! Leaves the orientation undefined. Used with surface-to-surface orientation.*/
            NONE = 0,
            /*! Orients towards the yellow direction. Used with surface-to-surface orientation.*/
            YELLOW = 1,
        }
        #endregion DatumSide Enum
    }
}
