namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Derived from the <see cref="IUiFactory"/> interface. Provides a more generic and
    /// flexible implementation, that enables creating views (<see cref="IUiViewsFactory"/>)
    /// and defining custom view parameters. 
    /// </summary>
    public interface IUiFactoryEx : IUiFactory
    { 
        /// <summary>
        /// Extends CreateCollaborationUi with a views factory that builds host-specific views, and
        /// a flag telling whether the host is a WPF application.
        /// </summary>
        object CreateCollaborationUiEx(CollaborationUiConfiguration configuration, IUiViewsFactory viewsFactory, bool wpfApplication);
    }
}
