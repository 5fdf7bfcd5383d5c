/*
 * Resolves image and icon paths as strings: by file name within optional locations, or by project
 * file or document kind at a given size.
 */
#nullable disable
namespace Melnotro.Dxp.Interfaces;

public interface IImageService
{
  string FindImageByName(string fileName, ImageLocations[] locations = null);

  string GetIconPathFromProjectFilename(
    string fileName,
    ImageSize size,
    bool isManagedProj,
    bool isActiveConnection);

  string GetIconPathFromDocumentKind(string documentKind, ImageSize size);
}
