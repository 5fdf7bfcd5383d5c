using System.Collections.Generic;
using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
	/// <summary>
	/// The property members of the live component proxy: its properties are the string parameters of the
	/// component feature in the assembly (where DocumentProperties keeps them for loaded components).
	/// </summary>
	public partial class SimpleCreoComponentProxy
	{
		public string GetProperty(string key)
		{
			return DocumentProperties.GetStringProperty(Instance, key);
		}

		public void SetProperty(string key, string value)
		{
			DocumentProperties.SetStringProperty(Instance, key, value);
		}

		public void DeleteProperty(string key)
		{
			DocumentProperties.DeleteStringProperty(Instance, key);
		}

		public Dictionary<string, string> GetProperties()
		{
			var properties = new Dictionary<string, string>();
			foreach (ProParameter parameter in ProParameter.CollectParameters(Instance))
			{
				var value = parameter.ParameterValue;
				if (value.ParameterValueType == ProParameterValue.ValueType.STRING)
				{
					properties[parameter.ParameterName] = value.StringValue;
				}
			}
			return properties;
		}
	}
}
