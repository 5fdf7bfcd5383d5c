using Melnotro.ActiveManufacturing.Components;
using Melnotro.Infrastructure.Components;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Wpf.Components;

namespace Melnotro.ActiveManufacturing.Components
{
	/// <summary>
	/// Interface of for the Active Manufacturing Application UI Module component
	/// </summary>
	public interface IAmfAppUI
	{
		/// <summary>
		/// Creates the AmfApplicationUI which holds the Active Manufacturing® Application core functionality and manages the connections between the Active Manufacturing® Application and its host (PCB Manufacture VIEW.Core).
		/// </summary>
		/// <param name="app">The Active Manufacturing® Application.</param>
		/// <param name="context">An optional context to delegate additional configuration to a custom hosting provider.</param>
		/// <returns>An <see cref="AmfApplicationUI"/> instance</returns>
		IAmfApplicationUI CreateApplicationUI(IAmfApplication app, object context = null);

		/// <summary>
		/// Creates the AmfApplicationUI which holds the Active Manufacturing® Application core functionality and manages the connections between the Active Manufacturing® Application and its host (PCB Manufacture VIEW.Core).
		/// </summary>
		/// <param name="app">The Active Manufacturing® Application.</param>
		/// <param name="parentContainer">The parent IDIContainer to inherit resource and resolves from.</param>
		/// <param name="context">An optional context to delegate additional configuration to a custom hosting provider.</param>
		/// <returns>An <see cref="AmfApplicationUI"/> instance</returns>
		IAmfApplicationUI CreateApplicationUI(IAmfApplication app, IDIContainer parentContainer, object context = null);
	}
}
