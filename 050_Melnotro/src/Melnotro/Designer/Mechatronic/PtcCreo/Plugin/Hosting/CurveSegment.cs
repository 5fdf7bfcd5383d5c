/*
 * Mutable data holder pairing a ProEntity2D with an integer id and a Boolean Backward flag.
 */
using System;
using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting
{
  public class CurveSegment
  {
    public ProEntity2D Entity { get; set; }
    public int EntityId { get; set; }
    public Boolean Backward { get; set; }
  }
}
