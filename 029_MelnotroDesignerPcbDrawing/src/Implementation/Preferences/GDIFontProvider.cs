/*
 * Lists the names of the font families installed on the machine through GDI+, optionally keeping
 * only the names the caller's predicate accepts.
 */
using System.Drawing.Text;
using System.Linq;
using Melnotro.Controls.Wpf;

namespace Melnotro.Designer.PcbDrawing.Implementation.Preferences
{
	public class GDIFontProvider : IGDIFontProvider
	{
		public string[] GetFontFamilyNames()
		{
			InstalledFontCollection installedFontCollection = new();
			return installedFontCollection.Families.Select(font => font.Name).ToArray();
		}

		public string[] GetFontFamilyNames(System.Predicate<string> filter)
		{
			return GetFontFamilyNames().Where(familyName => filter.Invoke(familyName)).ToArray();
		}
	}
}
