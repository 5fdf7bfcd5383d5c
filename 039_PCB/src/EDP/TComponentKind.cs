/*
 * Seven component kinds; Standard is 0, the default, and Jumper is 6.
 */
namespace EDP
{
  public enum TComponentKind
  {
    eComponentKind_Standard,
    eComponentKind_Mechanical,
    eComponentKind_Graphical,
    eComponentKind_NetTie_BOM,
    eComponentKind_NetTie_NoBOM,
    eComponentKind_Standard_NoBOM,
    eComponentKind_Jumper
  }
}
