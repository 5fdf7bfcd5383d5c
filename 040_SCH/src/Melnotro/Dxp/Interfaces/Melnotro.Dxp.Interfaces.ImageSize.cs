/*
 * Two icon sizes for icon lookups: x16 (value 0) and x32 (value 1).
 */
#nullable disable
namespace Melnotro.Dxp.Interfaces;

public enum ImageSize
{
  x16,
  x32,
}
