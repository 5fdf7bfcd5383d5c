/*
 * Helpers for Creo parts. One writes a profile template file into the temp folder, filled with the
 * template assembly and part names. The other estimates a board-sized rectangle from the part's
 * base sketch features.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Properties;
using CreoApp.CreoHost;
using System.IO;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign
{
    public static class ProPartUtils
	{
		public static string GenerateProfileTemplateFile()
		{
			string tempPath = Path.GetTempPath();
			// The file name is fixed, so each call overwrites the file written by the previous
			// call.
			string profilePath = Path.Combine(tempPath, "ProfilePath.dip_para");

			File.WriteAllText(profilePath, string.Format(LocalizedStrings.ProfileFileTemplate,
				CreoApplication.TemplateDesignAsm,
				CreoApplication.TemplateSolidPart));
			return profilePath;
		}

		public static BoardRect GetPartBoundingBox(this ProPart part)
		{
			var p = new GeometryTransformService(part);
			int longest = 0, widest = 0;

			var ai = new AssemblyInspector(part);
			var list = ai.GetFeatures().Where(x => x.FeatureType == (int)ProFeatureType.Base);

			foreach (var pm in list)
			{				
				var shape = RegionHelper.ConvertSketchFeatureToComplexShape(pm, p, MechatronicAddin.ErrorHandlingService);
				// Base features whose sketch cannot be converted into a shape add nothing to the
				// size.
				if (shape == null)
				{
					continue;
				}

				var pb = BoundingRect.GetShapeBoundingBox(shape);

				var boxWidth = pb.Size.X;
				if (boxWidth > longest)
				{
					longest = boxWidth;
				}

				var boxHeight = pb.Size.Y;
				if (boxHeight > widest)
				{
					widest = boxHeight;
				}
			}

			// Width and height are maximized separately. Shapes of 10x2 and 4x8 give 10x8, which
			// fits neither shape alone. With no usable features, the result is a zero-size
			// rectangle at the origin.
			return new BoardRect(new BoardPoint(0, 0, 0), new BoardPoint(longest, widest, 0));
		}
	}
}
