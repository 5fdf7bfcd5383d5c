/*
 * Reads and writes a max-min width constraint's maximum, minimum and favored width for one layer.
 * Each method assigns the V7_LayerBase argument to an IV7_Layer local, relying on that conversion.
 * It then passes the local, with any width, to the constraint's member of the same name, and
 * widths come back as int.
 */
namespace PCB
{
    public static class IPCB_MaxMinWidthConstraintHelper
    {
        /// <summary>
        /// Width values are plain int, and no unit conversion happens here.
        /// </summary>
        static public int GetState_MaxWidth(this IPCB_MaxMinWidthConstraint pcb_maxminwidthconstraintIntf, PCB.V7_LayerBase argL)
        {
            IV7_Layer i = argL;
            return pcb_maxminwidthconstraintIntf.GetState_MaxWidth(i);
        }
        static public int GetState_MinWidth(this IPCB_MaxMinWidthConstraint pcb_maxminwidthconstraintIntf, PCB.V7_LayerBase argL)
        {
            IV7_Layer i = argL;
            return pcb_maxminwidthconstraintIntf.GetState_MinWidth(i);
        }
        static public int GetState_FavoredWidth(this IPCB_MaxMinWidthConstraint pcb_maxminwidthconstraintIntf, PCB.V7_LayerBase argL)
        {
            IV7_Layer i = argL;
            return pcb_maxminwidthconstraintIntf.GetState_FavoredWidth(i);
        }
        /// <summary>
        /// The three setters are separate, and none compares the max, favored and min widths it
        /// writes.
        /// </summary>
        static public void SetState_MaxWidth(this IPCB_MaxMinWidthConstraint pcb_maxminwidthconstraintIntf, PCB.V7_LayerBase argL, int argValue)
        {
            IV7_Layer i = argL;
            pcb_maxminwidthconstraintIntf.SetState_MaxWidth(i, argValue);
        }
        static public void SetState_MinWidth(this IPCB_MaxMinWidthConstraint pcb_maxminwidthconstraintIntf, PCB.V7_LayerBase argL, int argValue)
        {
            IV7_Layer i = argL;
            pcb_maxminwidthconstraintIntf.SetState_MinWidth(i, argValue);
        }
        static public void SetState_FavoredWidth(this IPCB_MaxMinWidthConstraint pcb_maxminwidthconstraintIntf, PCB.V7_LayerBase argL, int argValue)
        {
            IV7_Layer i = argL;
            pcb_maxminwidthconstraintIntf.SetState_FavoredWidth(i, argValue);
        }
    }
}
