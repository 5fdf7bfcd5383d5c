using System;

using DXP;

namespace PCB
{
    /// <summary>
    /// Clearance constraint wrappers for the board outline.
    /// </summary>
    public static class IPCB_BoardOutlineClearanceConstraintHelper
    {
		/// <param name="argPrimitive">
		/// 
		/// Type <see cref="PCB.IPCB_Primitive"/>
		/// </param>
		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_Group"/>
		/// </returns>
		public static PCB.IPCB_Group GetObstacleTracks(this IPCB_BoardOutlineClearanceConstraint pcb_boardoutlineclearanceconstraintIntf, IPCB_Primitive argPrimitive)
		{
            // Upcast to object for the raw overload; the result is null when it is not an
            // IPCB_Group.
            object i = argPrimitive;
			return pcb_boardoutlineclearanceconstraintIntf.Internal_GetObstacleTracks(i) as IPCB_Group;
		}

		/// <param name="argObj1">
		/// 
		/// Look at enum TObjectClearanceId for accepted values.</param>
		/// <param name="argObj2">
		/// 
		/// Look at enum TObjectClearanceId for accepted values.</param>
		/// <returns>
		/// 
		/// Type <see cref="System.Int32"/>
		/// </returns>
		public static System.Int32 GetClearance(this IPCB_BoardOutlineClearanceConstraint pcb_boardoutlineclearanceconstraintIntf, TObjectClearanceId argObj1, TObjectClearanceId argObj2)
		{
		    // Both clearance ids go over as their int values, in the same order as the arguments.
		    int i = (int)argObj1;
		    int j = (int)argObj2;
            return pcb_boardoutlineclearanceconstraintIntf.GetClearance(i, j);
		}
    }
}
