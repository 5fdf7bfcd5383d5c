/*
 * Reads and writes single string parameters in named sections of the client's
 * "InteractiveProperties" options, fetching a new options reader or writer from the options
 * manager on every call rather than keeping one.
 */
using System.ComponentModel.Composition;
using DXP;
using Melnotro.Common.Dialogs;
using Melnotro.Designer.PcbDrawing.Interfaces.Preferences;

namespace Melnotro.Designer.PcbDrawing.Implementation.Preferences
{
	[Export(typeof(ISettingsService))]
	public class SettingsService : ISettingsService
	{
		public string ReadSection(string sectionName, string parameterName)
		{
			var optionsReader = IOptionsManagerHelper.GetOptionsReader(IClientHelper.GetOptionsManager(GlobalVars.Client), "InteractiveProperties", null);
			return optionsReader.ReadString(sectionName, parameterName, null);
		}

		public void WriteSection(string sectionName, string parameterName, string parameterValue)
		{
			var optionsWriter = IOptionsManagerHelper.GetOptionsWriter(IClientHelper.GetOptionsManager(GlobalVars.Client), "InteractiveProperties");
			optionsWriter.WriteString(sectionName, parameterName, parameterValue);
		}
	}
}
