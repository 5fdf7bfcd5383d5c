using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Design;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;





namespace Melnotro.Designer.Mechatronic.Plugin.Common
{
	/// <summary>
	/// Helpers for merging layered PNG images into decal bitmaps.
	/// </summary>
	public static class ImagingUtils
	{
		/// <summary>
		/// Divisor that converts board coordinates to decal bitmap pixels.
		/// </summary>
		public const int BoardCoordToDecalBitmap = 10000;

		/// <summary>
		/// Builds the combined decal file name in the folder of the given png:
		/// the part of its name before "Top"/"Bottom" (or the whole name followed by "_"),
		/// then the identifier, with the ".png" extension.
		/// </summary>
		/// <param name="fileIdentifier">String identifier that will be appended to the name prefix</param>
		/// <param name="pngFileName">png file name that is provided as decal patch.</param>
		/// <param name="isTop">Whether the "Top" or the "Bottom" part of the name is looked for.</param>
		public static string GetCombinedDecalFileName(string fileIdentifier, string pngFileName, bool isTop)
		{

			// For example, "C:\d\PcbTop.png" with identifier "Combined" and isTop set gives
			// "C:\d\PcbCombined.png", while "C:\d\Pcb.png" gives "C:\d\Pcb_Combined.png".
			var pngBaseFileName = Path.GetFileNameWithoutExtension(pngFileName);
			var topOrBottomIndex = pngBaseFileName.IndexOf(isTop ? "Top" : "Bottom", System.StringComparison.InvariantCultureIgnoreCase);

			// Remove keeps only the text before the first case-insensitive match.
			var prefix = topOrBottomIndex < 0 ? pngBaseFileName + "_" : pngBaseFileName.Remove(topOrBottomIndex);
			var resultFileName = $"{prefix}{fileIdentifier}.png";
			var result = Path.Combine(Path.GetDirectoryName(pngFileName), resultFileName);
			return result;
		}

		/// <summary>
		/// An empty Rectangle here means the whole base image is used as both source and
		/// destination.
		/// </summary>
		public static void CombineImages(IReadOnlyList<string> sortedImagePaths, Color baseFillColor, string resultImagePath, IErrorHandlingService errorHandlingService)
		{
			CombineImages(sortedImagePaths, baseFillColor, resultImagePath, new Rectangle(), new Rectangle(), errorHandlingService);
		}

		public static void CombineImages(IReadOnlyList<string> sortedImagePaths, string resultImagePath, Rectangle sourceRectangle, Rectangle destinationRectangle, IErrorHandlingService errorHandlingService)
		{
			CombineImages(sortedImagePaths, Color.Transparent, resultImagePath, sourceRectangle, destinationRectangle, errorHandlingService);
		}
		/// <summary>
		/// Converts the region's offset within the board into bitmap pixels and flips Y, because
		/// bitmap rows grow downwards while board Y grows upwards.
		/// </summary>
		public static BoardPoint GetStartDecalsPositionForRigidFlex(Bitmap baseBitmap, BoardRect boardRect, BoardRect regionRect)
		{
			var regionHeight = regionRect.Size.Y / BoardCoordToDecalBitmap;
			var XPos = (regionRect.Location.X - boardRect.Location.X) / BoardCoordToDecalBitmap;
			// For example, a bitmap 500 pixels high, a region 1,000,000 units high and a region Y
			// offset of 2,000,000 give 500 - 100 - 200 = 200.
			var YPos = baseBitmap.Height - regionHeight - (regionRect.Location.Y - boardRect.Location.Y) / BoardCoordToDecalBitmap;
			return new BoardPoint(XPos, YPos);
		}

		/// <summary>
		/// Draws the images in list order onto a 32-bit ARGB canvas, so later paths appear on top;
		/// the first path also sets the default size.
		/// </summary>
		public static void CombineImages(IReadOnlyList<string> sortedImagePaths, Color baseFillColor, string resultImagePath, Rectangle sourceRectangle, Rectangle destinationRectangle, IErrorHandlingService errorHandlingService)
		{
			// NOTES: rules to combine several PNGs into one:
			// - it makes sense to combine not more that 7 images per 1 pass (we exceed 255 error sometimes but for 7 elements it's stable)
			// - If we merge () Empty.png (32 bit PNG) and solderTop (8 bit) then we get broken final PNG (for both AD13 and AD14 GUIs)
			//   (so we convert all empty PNGs to 8 bit ones)
			// - We get strange results if we just copy 8 bit PNG into 32 one: image become transparent
			//   (interesting that test programs (e.g. Pixillion free) and Melnotro let us to import those PNGs)

			// load background image
			using (var scope = new ScopesLogger(errorHandlingService, false))
			{
				// First throws when the list is empty.
				var baseImagePath = sortedImagePaths.First();
				int width;
				int height;
				using (var m = new Bitmap(baseImagePath))
				{
					scope.Trace($"+Opened base image {baseImagePath}: Width = {m.Width}, Height = {m.Height}");
					width = m.Width; // width in pixels
					height = m.Height; // height in pixels
				}

				// source rectangle by default --- whole original image
				var useSourceRectangle = sourceRectangle;
				var useDestinationRectangle = destinationRectangle;

				// An empty Rectangle marks a rectangle that was not supplied, and it is replaced
				// by the full size of the base image.
				if (sourceRectangle == new Rectangle())
					useSourceRectangle = new Rectangle(0, 0, width, height);

				if (destinationRectangle == new Rectangle())
					useDestinationRectangle = new Rectangle(0, 0, width, height);

				// prepare output
				using (var resultImage = new Bitmap(useDestinationRectangle.Width, useDestinationRectangle.Height, PixelFormat.Format32bppArgb))
				{
					resultImage.SetResolution(96, 96); // PNG has only 96 resolution 
					using (var g = Graphics.FromImage(resultImage))
					{

						// SourceOver blends each layer over the layers already drawn instead of
						// replacing them, so transparent areas keep what lies below.
						g.CompositingMode = CompositingMode.SourceOver;

						// fill with specified color
						g.FillRectangle(new SolidBrush(baseFillColor), 0, 0, resultImage.Width, resultImage.Height);

						foreach (var filePath in sortedImagePaths)
						{
							scope.Debug("+Include image " + filePath);
							using (var image = new Bitmap(filePath))
							{
								scope.Trace($"+Opened image {filePath}: Width = {image.Width}, Height = {image.Height}");
								// Every layer is cropped and scaled with the same rectangles, so
								// all layers have to match the base image in size and alignment.
								g.DrawImage(image, useDestinationRectangle, useSourceRectangle, GraphicsUnit.Pixel); // png has 96 resolution by default 
							}
						}
					}

#pragma warning disable SA1500 // Braces for multi-line statements should not share line
					// Save image via standard method but if it fails - try something.
					// Explicitly try to fix if bad 'DLL_PROCESS_ATTACH' occures.
					try
					{
						scope.Trace($"Saving image with Width = {resultImage.Width}, Height = {resultImage.Height}...");
						// The return skips the fallback save that follows.
						resultImage.Save(resultImagePath, ImageFormat.Png);
						return;
					}
					catch (System.Exception e)
					{
						errorHandlingService.Logger.Error("Failed to save result png using just Bitmap.Save(..) method into file: " + e.Message);
					}

					// Fallback that encodes to memory first and then writes the bytes to the file
					// directly.
					try
					{
						scope.Debug($"Trying safely save image with Width = {resultImage.Width}, Height = {resultImage.Height}...");
						var bitMapBytes = GetBitmapBytes(resultImage, errorHandlingService);
						File.WriteAllBytes(resultImagePath, bitMapBytes);
						return;
					}
					catch (IOException e)
					{
						errorHandlingService.Logger.Error("IO exception while saveing result png into file: " + resultImagePath + ", " + e.Message);
						throw;
					}
					catch (System.UnauthorizedAccessException e)
					{
						errorHandlingService.LogWarning(string.Format(LocalizedStrings.MessageCantAccessPngDecal, resultImagePath));
						errorHandlingService.Logger.Error("Can't access: " + resultImagePath + ", " + e.Message);
					}
					catch (System.Exception e)
					{
						errorHandlingService.Logger.Error("Failed to save result png into file:" + resultImagePath + " " + e.Message);
						throw;
					}

#pragma warning restore SA1500 // Braces for multi-line statements should not share line
				}
			}
		}

		/// <summary>
		/// Encodes to PNG in memory; when that fails it logs the installed PNG encoders and the
		/// process modules for diagnosis, then rethrows.
		/// </summary>
		public static byte[] GetBitmapBytes(Bitmap image, IErrorHandlingService errorHandlingService)
		{
			try
			{
				using (var ms = new MemoryStream())
				{
					image.Save(ms, ImageFormat.Png);
					return ms.ToArray();
				}
			}
			catch (System.Exception e)
			{
				{
					errorHandlingService.Logger.Error("Failed to save result png using Bitmap.Save(..) method into memory stream due to: " + e.Message);
					var pngCodecReport = @"Png encoders installed:" + System.Environment.NewLine;
					foreach (var encoder in ImageCodecInfo.GetImageEncoders().Where(e => e.FormatID == ImageFormat.Png.Guid))
					{
						pngCodecReport += $"Codec: {encoder.CodecName}, Version: {encoder.Version}, Clsid: {encoder.Clsid}, Dll: {encoder.DllName}" + System.Environment.NewLine;
					}

					errorHandlingService.Logger.Debug(pngCodecReport);

					var modulesReport = @"Process modules:" + System.Environment.NewLine;
					var modules = System.Diagnostics.Process.GetCurrentProcess().Modules;
					var modulesReportOfInterest = @"Process modules of interest:" + System.Environment.NewLine;
					var modulesOfInterest = new[] { "GdiPlus.dll", "WindowsCodecs.dll", "WindowsCodecsRaw.dll" };

					for (int i = 0; i < modules.Count; i++)
					{
						var moduleReport = $"Name: {modules[i].ModuleName}, versioin: {modules[i].FileVersionInfo.FileVersion} , {modules[i].FileVersionInfo.FileName}" + System.Environment.NewLine;
						modulesReport += moduleReport;
						// The modules whose version information matters for PNG encoding are also
						// collected in a separate, shorter report.
						if (modulesOfInterest.Any(m => m.Equals(modules[i].ModuleName, System.StringComparison.InvariantCultureIgnoreCase)))
							modulesReportOfInterest += moduleReport;
					}

					errorHandlingService.Logger.Debug(modulesReport);
					errorHandlingService.Logger.Debug(modulesReportOfInterest);
				}
				throw;
			}
		}
	}
}
