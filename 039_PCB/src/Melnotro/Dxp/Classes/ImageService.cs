/*
 * Locates image files by probing a series of installation folders and plugin subfolders, and
 * builds icon paths for document and project kinds. FindImageByName forms candidate names in
 * preference order, vector first, then a DPI-scaled variant, then the name as given, and hands
 * each to CheckFilename. CheckFilename walks the partitioned bitmap folders, then the known
 * folders allowed by the requested locations, then each immediate extension subfolder, using
 * CheckWithAllExtensions to turn a bare name into .png and .bmp probes. The icon path methods only
 * compose names and do not check that the file exists.
 */
using Melnotro.Dxp.Interfaces;

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;

namespace Melnotro.Dxp.Classes
{
    internal class ImageService : IImageService
    {
        /// <summary>
        /// Also the extension appended by GetIconFileNameBySize, so every built icon name ends in
        /// .png.
        /// </summary>
        private const string ExtPreferable = ".png";
        private const string ExtClassic = ".bmp";
        private const string VectorExt = ".svg";
        private const string DocumentImagesPluginFolder = "DocumentImages";
        private const string ButtonsPluginFolder = "Buttons";
        private const string GraphicsFolder = "Graphics";
        private const string HelpImagesPluginFolder = @"Help\Images";
        private const string PrefFolderIniFile = @"System\PrefFolder.ini";
        /// <summary>
        /// When true, CheckFilename searches bmpFolders for a .bmp before any other location and
        /// returns on the first hit.
        /// </summary>
        private readonly bool isInstallationPartitioned;
        private readonly string[] bmpFolders;
        /// <summary>
        /// Maps each location to an absolute folder; CheckFilename probes only entries whose key is
        /// among the requested locations.
        /// </summary>
        private readonly Dictionary<ImageLocations, string> knownIconFolderPaths;
        /// <summary>
        /// Maps locations to folder paths relative to each plugin folder, searched only when the
        /// extensions location is requested.
        /// </summary>
        private readonly Dictionary<ImageLocations, string> pluginIconFolderPaths;
        /// <summary>
        /// Used when FindImageByName gets null locations; it covers every location, so plugin
        /// subfolders are searched as well.
        /// </summary>
        private readonly ImageLocations[] defaultLocations = new ImageLocations[]
        {
            ImageLocations.MELNOTRO_SYSTEM,
            ImageLocations.MELNOTRO_SYSTEM_BUTTONS,
            ImageLocations.MELNOTRO_SYSTEM_DOCUMENT_IMAGES,
            ImageLocations.MELNOTRO_SYSTEM_GRAPHICS,
            ImageLocations.MELNOTRO_EXTENSIONS,
            ImageLocations.MELNOTRO_HELP
        };

        public string FindImageByName(string fileName, ImageLocations[] locations = null)
        {
            if (!string.IsNullOrWhiteSpace(fileName))
            {
                string foundFileName = fileName;
                locations = locations ?? defaultLocations;

                // GetDirectoryName gives an empty string for a bare name, so Combine yields just
                // the stem; the directory part is dropped later anyway because CheckFilename keeps
                // only the file name.
                string forewordAllExts = Path.Combine(Path.GetDirectoryName(fileName), Path.GetFileNameWithoutExtension(fileName));

                var clInfo = DXP.IClientHelper.GetClientAPI( DXP.GlobalVars.Client );
                string scale_suffix = clInfo.GetDpiScalingSuffix();
                // Example with a non-empty suffix S and input "Open.png": the candidates are
                // "Open.svg", "OpenS.png" and "Open.png", tried in that order, and the first
                // existing match is returned.
                string forewordAllExts_Scaled =
                    forewordAllExts + scale_suffix + Path.GetExtension(fileName);

                // A vector image wins whenever one is found; when Open.svg itself is absent,
                // Open.svg.png and Open.svg.bmp are also probed because .png and .bmp are appended
                // after a missing name.
                if ( CheckFilename( forewordAllExts + VectorExt, locations, out foundFileName ) )
                    return foundFileName;

                // Without a scaling suffix the scaled candidate would equal the plain name, so
                // that probe is skipped.
                if (!string.IsNullOrEmpty(scale_suffix))
                {
                    if ( CheckFilename( forewordAllExts_Scaled, locations, out foundFileName ) )
                        return foundFileName;
                }

                if ( CheckFilename( fileName, locations, out foundFileName ) )
                    return foundFileName;
            }

            // Null, empty, whitespace or unmatched names all give an empty string, never null.
            return string.Empty;
        }

        public string GetIconPathFromProjectFilename(string fileName, ImageSize size, bool isManagedProj, bool isActiveConnection)
        {
            // The kind's registered icon name is preferred; if the kind is not found, the kind
            // string itself becomes the icon name.
            var documentKind = DXP.GlobalVars.Client.GetDocumentKindFromDocumentFileName(fileName, false);
            var kindInfo = DXP.IClientHelper.GetWindowKindByName(DXP.GlobalVars.Client, documentKind);
            string actualFilename = GetActualProjectIconFilename(kindInfo != null ? kindInfo.GetIconName() : documentKind, isManagedProj, isActiveConnection, size);

            return Path.Combine( DXP.IClientHelper.GetClientAPI( DXP.GlobalVars.Client ).SpecialFolder_MelnotroSystemDocumentImages(),
                                 actualFilename );
        }

        /// <summary>
        /// Same lookup as the project variant but without the managed and connection decorations;
        /// the result points into the document images folder whether or not the file exists.
        /// </summary>
        public string GetIconPathFromDocumentKind(string documentKind, ImageSize size)
        {
            var kindInfo = DXP.IClientHelper.GetWindowKindByName(DXP.GlobalVars.Client, documentKind);
            string iconName = kindInfo != null ? kindInfo.GetIconName() : documentKind;

            string iconFileName = GetIconFileNameBySize(iconName, size);

            return Path.Combine( DXP.IClientHelper.GetClientAPI( DXP.GlobalVars.Client ).SpecialFolder_MelnotroSystemDocumentImages(),
                                 iconFileName );
        }

        /// <summary>
        /// A name that has an extension is taken as it is when that file exists; otherwise .png,
        /// then .bmp, is appended, so .png is preferred when both exist.
        /// </summary>
        private bool CheckWithAllExtensions( string fileNameOnly, out string foundFileName )
        {
            foundFileName = fileNameOnly;

            if ( Path.HasExtension( fileNameOnly ) && File.Exists( fileNameOnly ) )
                return true;

            if ( File.Exists( fileNameOnly + ExtPreferable ) )
            {
                foundFileName = fileNameOnly + ExtPreferable;
                return true;
            }

            if ( File.Exists( fileNameOnly + ExtClassic ) )
            {
                foundFileName = fileNameOnly + ExtClassic;
                return true;
            }

            return false;
        }

        private bool CheckFilename( string fileNameToTry, ImageLocations[] locations, out string foundFileName )
        {
            // Only the file name is kept, so any directory in the candidate is ignored and the
            // search stays within the configured folders.
            var fileName = Path.GetFileName(fileNameToTry);

            if (isInstallationPartitioned)
            {
                foreach (var classicFolderPath in bmpFolders)
                {
                    foundFileName = Path.Combine(classicFolderPath, fileName);
                    if (File.Exists(foundFileName + ExtClassic))
                        return true;
                }
            }

            // Folders are probed in dictionary order and the first match wins, so an image present
            // in several allowed folders resolves to the earliest one.
            foreach (var kvp in knownIconFolderPaths)
            {
                if (locations.Contains(kvp.Key))
                {
                    if (CheckWithAllExtensions(Path.Combine(kvp.Value, fileName), out foundFileName))
                        return true;
                }
            }

            // Plugin probing needs the extensions location plus at least one location that has a
            // plugin subpath; buttons plus extensions, for example, probes each plugin's Buttons
            // folder.
            if (locations.Contains(ImageLocations.MELNOTRO_EXTENSIONS))
            {
                var clInfo = DXP.IClientHelper.GetClientAPI( DXP.GlobalVars.Client );
                // Only immediate children of the extensions folder count as plugin folders; a
                // missing or unreadable folder yields none.
                foreach (var pluginFolderPath in GetChildFolders(clInfo.SpecialFolder_MelnotroExtensions(), recursive: false))
                {
                    foreach (var kvp in pluginIconFolderPaths)
                    {
                        if (locations.Contains(kvp.Key))
                        {
                            if (CheckWithAllExtensions(Path.Combine(pluginFolderPath, kvp.Value, fileName), out foundFileName))
                                return true;
                        }
                    }
                }
            }

            // A miss always reports an empty name, never a partly built path.
            foundFileName = string.Empty;
            return false;
        }

        public string EnsureEndsWithDirectorySeparator(string path)
        {
            if (path == null)
                throw new ArgumentNullException(nameof(path));

            // Trims every trailing separator of either kind and appends exactly one native
            // separator, so "C:/img//" becomes "C:/img\" on Windows.
            var trimmedPath = string.Concat(path.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar), Path.DirectorySeparatorChar);
            return trimmedPath;
        }

        /// <summary>
        /// Returns full paths of the subfolders; the four listed path and access failures give an
        /// empty sequence, while other exceptions reach the caller.
        /// </summary>
        public IEnumerable<string> GetChildFolders(string path, bool recursive)
        {
            try
            {
                string convertedPath = GetPathWithoutScheme(path);
                var searchOption = recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
                convertedPath = EnsureEndsWithDirectorySeparator(convertedPath);
                return Directory.GetDirectories(convertedPath, "*", searchOption);
            }
            catch (DirectoryNotFoundException)
            {
                return Enumerable.Empty<string>();
            }
            catch (PathTooLongException)
            {
                return Enumerable.Empty<string>();
            }
            catch (SecurityException)
            {
                return Enumerable.Empty<string>();
            }
            catch (UnauthorizedAccessException)
            {
                return Enumerable.Empty<string>();
            }
        }

        public string GetPathWithoutScheme(string path)
        {
            if (! Uri.TryCreate(path, UriKind.RelativeOrAbsolute, out Uri pathAsUri))
                return path;

            if (pathAsUri.IsAbsoluteUri && pathAsUri.Scheme != Uri.UriSchemeFile)
                return path;

            if (!pathAsUri.IsAbsoluteUri)
                return pathAsUri.OriginalString;

            return pathAsUri.LocalPath;
        }

        /// <summary>
        /// True when System\PrefFolder.ini exists beneath the system folder.
        /// </summary>
        private bool GetIsInstallationPartitioned()
        {
            var clInfo = DXP.IClientHelper.GetClientAPI( DXP.GlobalVars.Client );
            return File.Exists(Path.Combine( clInfo.SpecialFolder_MelnotroSystem(), PrefFolderIniFile));
        }

        /// <summary>
        /// Lists the buttons folder, then the document images folder.
        /// </summary>
        private string[] GetPartitionedFolders()
        {
            var clInfo = DXP.IClientHelper.GetClientAPI( DXP.GlobalVars.Client );
            return new string[] {
                clInfo.SpecialFolder_MelnotroSystemButtons(),
                clInfo.SpecialFolder_MelnotroSystemDocumentImages()
            };
        }

        /// <summary>
        /// Graphics is the only entry not taken directly from the client; it is the Graphics
        /// subfolder of the system folder.
        /// </summary>
        private Dictionary<ImageLocations, string> GetKnownFolderPaths()
        {
            var clInfo = DXP.IClientHelper.GetClientAPI( DXP.GlobalVars.Client );
            return new Dictionary<ImageLocations, string>
            {
                { ImageLocations.MELNOTRO_SYSTEM, clInfo.SpecialFolder_MelnotroSystem() },
                { ImageLocations.MELNOTRO_SYSTEM_BUTTONS, clInfo.SpecialFolder_MelnotroSystemButtons() },
                { ImageLocations.MELNOTRO_SYSTEM_DOCUMENT_IMAGES, clInfo.SpecialFolder_MelnotroSystemDocumentImages() },
                { ImageLocations.MELNOTRO_SYSTEM_GRAPHICS, Path.Combine( clInfo.SpecialFolder_MelnotroSystem(), GraphicsFolder ) },
                { ImageLocations.MELNOTRO_EXTENSIONS, clInfo.SpecialFolder_MelnotroExtensions() },
                { ImageLocations.MELNOTRO_HELP, clInfo.SpecialFolder_MelnotroHelp() },
            };
        }

        /// <summary>
        /// Values are relative paths joined under each plugin folder; the extensions and plain
        /// system locations have no plugin entry.
        /// </summary>
        private Dictionary<ImageLocations, string> GetPluginFolderPaths()
        {
            return new Dictionary<ImageLocations, string>
            {
                { ImageLocations.MELNOTRO_SYSTEM_BUTTONS, ButtonsPluginFolder },
                { ImageLocations.MELNOTRO_SYSTEM_DOCUMENT_IMAGES, DocumentImagesPluginFolder },
                { ImageLocations.MELNOTRO_SYSTEM_GRAPHICS, GraphicsFolder },
                { ImageLocations.MELNOTRO_HELP, HelpImagesPluginFolder },
            };
        }

        private string GetActualProjectIconFilename(string fileName, bool isManagedProj, bool isActiveConnection, ImageSize size)
        {
            string iconName = fileName;

            // Example: a managed, disconnected project whose icon name is "Foo" at Large_32x32
            // gives "Foo_managed_disconnected_x2.png"; "UNKNOWN." in any letter case gives
            // "GeneralProject" and ignores both flags.
            if (string.Equals(fileName, "UNKNOWN.", StringComparison.OrdinalIgnoreCase))
            {
                iconName = "GeneralProject";
            }
            else if (isManagedProj)
            {
                iconName = isActiveConnection ? string.Format("{0}_managed", fileName) : string.Format("{0}_managed_disconnected", fileName);
            }

            return GetIconFileNameBySize(iconName, size);
        }

        private string GetIconFileNameBySize(string iconName, ImageSize size)
        {
            StringBuilder b = new StringBuilder(iconName);

            // Only Large_32x32 adds the "_x2" marker; every other size uses the plain name.
            if (size == ImageSize.Large_32x32)
                b.Append("_x2");

            b.Append(ExtPreferable);

            return b.ToString();
        }
    }
}
