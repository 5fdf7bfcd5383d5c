using Melnotro.Infrastructure.Components.Hosting;
using Melnotro.Infrastructure.Composition;
using System;
using System.Collections.Generic;
using Melnotro.Infrastructure.Wpf.Components;
using System.Windows;
using Melnotro.ActiveManufacturing.Components;
using Melnotro.Infrastructure.Components;

namespace Melnotro.ActiveManufacturing.Components
{
	/// <summary>
	/// Class for the Active Manufacturing Application UI Module component
	/// </summary>
	public class AmfAppUIComponent : UIComponentBase<IAmfAppUIComponent>, IAmfAppUIComponent
	{
		#region Constant

		/// <summary>
		/// The name of the panel that each application UI created here is placed into.
		/// </summary>
		public static readonly string QuotePanelName = "AmfPanel";

		#endregion

		#region Fields

		/// <summary>
		/// The logic component is resolved lazily on first use, not in the constructor, because the
		/// loader may not be ready during construction.
		/// </summary>
		private Lazy<IAmfAppLogicComponent> amfLogicComponent;

		#endregion

		#region ComponentBase

		/// <summary>
		/// This component sets up no registrations of its own in its container.
		/// </summary>
		protected override void SetupComponentContainer()
		{

		}

		protected override void SetupComponentResources()
		{
			base.SetupComponentResources();

			// Adds this assembly's resource dictionary, where the editor templates and other views
			// look up their keys.
			AddComponentResource(new Uri(@"pack://application:,,,/Melnotro.ActiveManufacturing.App.UI.Wpf;component/Resources/Resources.xaml"));
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="owner">Owner of this component</param>
		/// <param name="parentContainer">Parent DI container</param>
		/// <param name="dependencies">Dependent modules</param>
		public AmfAppUIComponent(IComponent owner, IDIContainer parentContainer, IEnumerable<IComponent> dependencies)
			: base(owner, parentContainer, dependencies)
		{
			amfLogicComponent = new Lazy<IAmfAppLogicComponent>(GetAmfLogicComponent);

			InitializeComponent();
		}

		#endregion

		#region Component

		internal IAmfAppLogicComponent AmfLogicComponent
		{
			get
			{
				return amfLogicComponent.Value;
			}
		}

		/// <summary>
		/// Throws when the logic component is not installed, so the first access of
		/// AmfLogicComponent fails loudly rather than returning null.
		/// </summary>
		private IAmfAppLogicComponent GetAmfLogicComponent()
		{
			var logicComponent = ComponentContainer.Resolve<IComponentLoader>().GetComponent<IAmfAppLogicComponent>(AmfAppLogicComponentReferences.AmfAppLogicComponent.Id);
			if (logicComponent == null)
			{
				throw new Exception(string.Format("Required component '{0}' is not installed or not available", AmfAppLogicComponentReferences.AmfAppLogicComponent));
			}
			return logicComponent;
		}

		#endregion

		#region IAmfAppUIComponent

		/// <summary>
		/// Creates the AmfApplicationUI which holds the Active Manufacturing® Application core functionality and manages the connections between the Active Manufacturing® Application and its host (PCB Manufacture VIEW.Core).
		/// </summary>
		/// <param name="app">The Active Manufacturing® Application.</param>
		/// <param name="context">An optional context to delegate additional configuration to a custom hosting provider.</param>
		/// <returns>An <see cref="AmfApplicationUI"/> instance</returns>
		public IAmfApplicationUI CreateApplicationUI(IAmfApplication app, object context = null)
		{
			// The new UI is built on this component's own container. The other overload lets the
			// caller supply the container to inherit from.
			return new AmfApplicationUI(ComponentContainer, app, QuotePanelName, context);
		}

		/// <summary>
		/// Creates the AmfApplicationUI which holds the Active Manufacturing® Application core functionality and manages the connections between the Active Manufacturing® Application and its host (PCB Manufacture VIEW.Core).
		/// </summary>
		/// <param name="app">The Active Manufacturing® Application.</param>
		/// <param name="parentContainer">The parent IDIContainer to inherit resource and resolves from.</param>
		/// <param name="context">An optional context to delegate additional configuration to a custom hosting provider.</param>
		/// <returns>An <see cref="AmfApplicationUI"/> instance</returns>
		public IAmfApplicationUI CreateApplicationUI(IAmfApplication app, IDIContainer parentContainer, object context = null)
		{
			return new AmfApplicationUI(parentContainer, app, QuotePanelName, context);
		}

		#endregion
	}
	/// <summary>
	/// Class for the Active Manufacturing Application UI Module component's static infos
	/// </summary>
	public static class AmfAppUIComponentReferences
	{
		#region Constant

		/// <summary>
		/// ID
		/// </summary>
		public const string AmfAppUIComponentId = "{B36C6769-2632-4E2A-9BDA-C633FADC2E1D}";

		/// <summary>
		/// Version
		/// </summary>
		public const string AmfAppUIComponentVersion = "1.0.0.0";

		/// <summary>
		/// Name of the component
		/// </summary>
		public const string AmfAppUIComponentName = "AmfAppUI";

		/// <summary>
		/// Description of the component
		/// </summary>
		public const string AmfAppUIComponentDescription = "Active Manufacturing Application UI";

		#endregion Constant

		#region Fields

		/// <summary>
		/// Reference to the Active Manufacturing Application UI Module component
		/// </summary>
		public static readonly ComponentReference AmfAppUIComponent = new ComponentReference(
			new ComponentId(new Guid(AmfAppUIComponentId), new Version(AmfAppUIComponentVersion)),
			AmfAppUIComponentName, AmfAppUIComponentDescription);

		#endregion
	}
}
