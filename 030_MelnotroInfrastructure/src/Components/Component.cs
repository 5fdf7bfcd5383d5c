using System;
using System.Linq;

using Melnotro.Infrastructure.AppDomains;
using Melnotro.Infrastructure.Components.Hosting;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Features;

namespace Melnotro.Infrastructure.Components
{
  /// <summary>
  /// A hosted application part, with its descriptor, location, features and settings.
  /// </summary>
  public interface IComponent : IDisposable
  {
    /// <summary>
    /// Describes a component
    /// </summary>
    ComponentDescriptor ComponentDescriptor { get; }

    /// <summary>
    /// Path to a file or directory of the component.
    /// Used to find other files of the component (D&S, blue-prints, dependency components) and to run it.
    /// It depends from the deployment mode of the component.
    /// </summary>
    string FullComponentPath { get; }

    /// <summary>
    /// Provides information about features of a component
    /// </summary>
    IFeaturesProvider FeaturesProvider { get; }

    /// <summary>
    /// Settings of a component
    /// </summary>
    object Settings { get; }

    /// <summary>
    /// Raised when settings changed
    /// </summary>
    event EventHandler SettingsChanged;
  }

  /// <summary>
  /// Adds access to the component's own container, kept apart from the public interface.
  /// </summary>
  public interface IComponentInternal : IComponent
  {
    /// <summary>
    /// Gives access to IoC (=DI) container of the component.
    /// </summary>
    IDIContainer ComponentContainer { get; }
  }
}
