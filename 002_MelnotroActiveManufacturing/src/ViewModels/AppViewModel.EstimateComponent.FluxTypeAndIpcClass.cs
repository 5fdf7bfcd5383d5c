/*
 * Defines flux type and IPC class choices, two values each, for estimate settings.
 */
using Melnotro.ActiveManufacturing.Controls;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Melnotro.Data.XLibraries.DataSource;

namespace Melnotro.ActiveManufacturing.ViewModels
{
	public enum FluxType
	{
		Clean,
		NoClean
	}

	public enum IpcClass
	{
		Class2,
		Class3
	}
}
