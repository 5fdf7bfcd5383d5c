/*
 * Nine output categories, numbered 0 to 8; Other is 6, not last.
 */
namespace EDP
{
  public enum TOutputCategory
  {
    eOutput_Netlist,
    eOutput_Simulator,
    eOutput_Documentation,
    eOutput_Assembly,
    eOutput_Fabrication,
    eOutput_Report,
    eOutput_Other,
    eOutput_Validation,
    eOutput_Export
  }
}
