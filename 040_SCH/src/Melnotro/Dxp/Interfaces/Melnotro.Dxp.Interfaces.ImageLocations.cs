/*
 * Places that FindImageByName can be told to search, passed as an array.
 */
#nullable disable
namespace Melnotro.Dxp.Interfaces;

public enum ImageLocations
{
  Root,
  Buttons,
  DocImages,
  Graphics,
  Plugins,
  Help,
}
