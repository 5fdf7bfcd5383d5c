/*
 * Eleven filter kinds, numbered 0 to 10. ProjectSource_SCR is 10, after ECOFiles, so the project
 * source kinds are not one range.
 */
namespace EDP
{
  public enum TFilterKind
  {
    eFilter_All,
    eFilter_Documents,
    eFilter_Projects,
    eFilter_Workspaces,
    eFilter_ProjectSource_PCB,
    eFilter_ProjectSource_FPGA,
    eFilter_ProjectSource_Core,
    eFilter_ProjectSource_EMB,
    eFilter_ProjectSource_ILB,
    eFilter_ECOFiles,
    eFilter_ProjectSource_SCR
  }
}
