/*
 * A dispatch interface for translated component properties: set the component, check for
 * translation data, and fetch a property value through an out string with a bool result.
 */
using System;
using System.Runtime.InteropServices;

namespace DXP{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ITranslationManager
	{

		#region COM Interface Wrapper Methods

		[DispId(618)]
		bool GetTranslatedProperty(string argComponentName, string argPropName, out string argOutValue);

		[DispId(619)]
		void SetComponentToTranslate(string argComponentName);

		[DispId(620)]
		bool HasTranslationData();

		#endregion

	}
}
