using System;

using DXP;

namespace PCB
{
    /// <summary>
    /// Shape explorer wrappers; the int return codes are passed through unchanged.
    /// </summary>
    public static class IPCB3D_ShapeExplorerHelper
    {
		/// <param name="argshape">
		/// 
		/// Type <see cref="PCB.IPCB3D_Shape"/>
		/// </param>
		/// <param name="argtoFind">
		/// 
		/// Type <see cref="System.UInt32"/>
		/// </param>
		/// <returns>
		/// 
		/// Type <see cref="System.Int32"/>
		/// </returns>
		public static System.Int32 Init(this IPCB3D_ShapeExplorer pcb3d_shapeexplorerIntf, IPCB3D_Shape argshape, System.UInt32 argtoFind)
		{
            // The shape goes as object; argtoFind is forwarded without change.
            object i = argshape;
            return pcb3d_shapeexplorerIntf.Init(i, argtoFind);
		}

		/// <param name="argpPCB3D_ShapeShape">
		/// 
		/// Type <see cref="PCB.IPCB3D_Shape"/> Output.</param>
		/// <returns>
		/// 
		/// Type <see cref="System.Int32"/>
		/// </returns>
		public static System.Int32 Current(this IPCB3D_ShapeExplorer pcb3d_shapeexplorerIntf, out IPCB3D_Shape argpPCB3D_ShapeShape)
		{
		    // A direct call with the out value set by the raw Current.
		    return pcb3d_shapeexplorerIntf.Current(out argpPCB3D_ShapeShape);
		}
    }
}
