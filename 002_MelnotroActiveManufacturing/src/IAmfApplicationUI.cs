using Melnotro.ActiveManufacturing.Components;
using Melnotro.ActiveManufacturing.ViewModels;
using Melnotro.Infrastructure.Composition;
using System.Drawing;
using System.Windows;
using Size = System.Drawing.Size;

namespace Melnotro.ActiveManufacturing
{
    /// <summary>
    /// Provides additional delegation for init the hosted Active Manufacturing application.
    /// </summary>
    public interface IAmfAppUIConfigurationProvider
    {
        #region Methods

        /// <summary>
        /// Delegage the container configuration.
        /// </summary>
        /// <param name="container">The container.</param>
        /// <param name="context">The optional context.</param>
        void ConfigureAppUIContainer(IDIContainer container, object context);

        #endregion
    }

	/// <summary>
	/// The Active Manufacturing Application UI hosting provider.
	/// </summary>
	public interface IAmfAppUIHostingProvider : Infrastructure.Wpf.Components.Hosting.IUIComponentHostingProviderEx
	{
		#region Methods

		/// <summary>
		/// Sets the main content inside a tab by its name.
		/// </summary>
		/// <param name="name">The tab name.</param>
		/// <param name="content">The content.</param>
		bool SetPanelContent(string name, UIElement content);

		/// <summary>
		/// Sets the side panel content inside the main panel by its name.
		/// </summary>
		/// <param name="mainPanelName">Name of the main panel.</param>
		/// <param name="content">The content.</param>
		bool SetSidePanelContent(string mainPanelName, UIElement content);

		/// <summary>
		/// Gets the side panel's size.
		/// </summary>
		/// <param name="mainPanelName">Name of the panel.</param>
		Size GetSidePanelSize(string mainPanelName);

		/// <summary>
		/// Sets the side panel's size.
		/// </summary>
		/// <param name="mainPanelName">Name of the panel.</param>
		/// <param name="size">The size.</param>
		bool SetSidePanelSize(string mainPanelName, Size size);

		/// <summary>
		/// Show or hide the main panel by its name.
		/// </summary>
		/// <param name="name">The panel name.</param>
		/// <param name="show">Indicates whether its visible.</param>
		bool ShowPanel(string name, bool show);

		/// <summary>
		/// Show or hide the side panel inside the main panel by its name.
		/// </summary>
		/// <param name="mainPanelName">Name of the main panel.</param>
		/// <param name="show">Indicates whether its visible.</param>
		bool ShowSidePanel(string mainPanelName, bool show);

		#endregion
	}

    /// <summary>
    /// Interface that represents the Active Manufacturing Application UI
    /// </summary>
    public interface IAmfApplicationUI
    {
        #region Properties

        /// <summary>
        /// The Active Manufacturing Application core instance.
        /// </summary>
        IAmfApplication App { get; }
        
        /// <summary>
        /// The hosting context.
        /// </summary>
        object Context { get; }

        /// <summary>
        /// The Active Manufacturing Application view model.
        /// </summary>
        AppViewModel AppViewModel { get; }

        #endregion

        #region Methods

        /// <summary>
        /// Expands the main application or shows/hides it (if the panel has been collapsed/hidden initially, see <see cref="IAmfAppUIComponent.CreateApplicationUI(IAmfApplication, object)"/>).
        /// </summary>
        /// <param name="show"><c>null</c> toggles the visibility state otherwise <c>true</c> or <c>false</c> is expected to show or hide the main panel.</param>
        void ShowView(bool? show = null);

        #endregion
    }
}
