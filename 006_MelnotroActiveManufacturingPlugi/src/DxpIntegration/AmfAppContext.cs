namespace Melnotro.ActiveManufacturing.Plugin.DxpIntegration
{
    using System;
    using Melnotro.Infrastructure.Composition;

    /// <summary>
    /// The app context to pass pcb data and IoC container to quote app.
    /// </summary>
    internal class AmfAppContext : IDisposable
    {
        /// <inheritdoc />
        public void Dispose()
        {
            (this.QuoteAppUI as IDisposable)?.Dispose();
            // UI parts go first so that nothing still in use by the view outlives the containers
            // behind it; the UI container is disposed before the app it displays.
            this.DocumentUIContainer?.Dispose();
            (this.QuoteApp as IDisposable)?.Dispose();
            // The document container is disposed after the app that may resolve from it, and
            // before the shared app container it likely derives from.
            this.DocumentContainer?.Dispose();
            // Disposed last, since document containers hang off it.
            this.AppContainer?.Dispose();
        }

        /// <summary>
        /// Gets or sets the pcb project document being processed.
        /// </summary>
        public AmfProjectDocument ProjectDocument { get; set; }

        /// <summary>
        /// Gets or sets the application container instance.
        /// </summary>
        public IDIContainer AppContainer { get; set; }

        /// <summary>
        /// Gets or sets the container instance for the specific pcb document.
        /// </summary>
        public IDIContainer DocumentContainer { get; set; }

        /// <summary>
        /// Gets or sets the container instance for the document view.
        /// </summary>
        public IDIContainer DocumentUIContainer { get; set; }

        /// <summary>
        /// Gets or sets the quote app instance.
        /// </summary>
        public IAmfApplication QuoteApp { get; set; }

        /// <summary>
        /// Gets or sets the quote app ui instance.
        /// </summary>
        public IAmfApplicationUI QuoteAppUI { get; set; }
    }
}
