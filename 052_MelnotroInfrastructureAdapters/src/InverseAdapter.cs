using System.Reflection;
using System.Runtime.InteropServices;

namespace Melnotro.Infrastructure.Adapters;

/// <summary>
/// Represents an adapter that is the inverse of another adapter. It translates from the target
/// type to the source type.
/// </summary>
public class InverseAdapter : IAdapter {
   /// <summary>
   /// Constructs a new inverse adapter, which is the inverse of the provided source adapter.
   /// </summary>
   /// <param name="source">The source adapter. This adapter will return the type of
   /// <paramref name="source"/> as its <see cref="IAdapter.SourceType"/>, and it will return the
   /// source type of <paramref name="source"/> as its <see cref="IAdapter.TargetType"/>.</param>
   /// <param name="adapterFactory">The adapter factory that was used to resolve
   /// <paramref name="source"/>.</param>
   /// <param name="resolutionContext">The resolution context that was provided when resolving
   /// <paramref name="source"/>.</param>
   public InverseAdapter(
      IAdapter source,
      IAdapterFactory adapterFactory,
      object? resolutionContext = null) {
      // Passthrough and Export both invert to Import. Any kind not listed here leaves AdapterKind
      // at the enum's default value.
      switch (source.AdapterKind) {
         case AdapterKind.Passthrough:
         case AdapterKind.Export:
            AdapterKind = AdapterKind.Import;
            break;
         case AdapterKind.Import:
            // Inverting an Import yields Export only when the wrapped type is declared as an
            // IDispatch COM interface. A missing InterfaceTypeAttribute, or any other interface
            // type, yields Passthrough.
            AdapterKind = source.SourceType.GetCustomAttribute<InterfaceTypeAttribute>()?.Value ==
               ComInterfaceType.InterfaceIsIDispatch ? AdapterKind.Export : AdapterKind.Passthrough;
            break;
      }
      // The inverse adapts from the wrapped adapter object itself, so its source type is that
      // adapter's runtime type, not source.TargetType. This agrees with SourceObject being the
      // adapter.
      SourceType = source.GetType();
      TargetType = source.SourceType;
      SourceObject = source;
      // Reversing the adapter means the original source object becomes the target that this
      // inverse produces.
      TargetObject = source.SourceObject;
      AdapterFactory = adapterFactory;
      ResolutionContext = resolutionContext;
   }

   /// <summary>
   /// Gets the adapter's <see cref="IAdapter.AdapterKind"/>.
   /// </summary>
   protected AdapterKind AdapterKind { get; }

   /// <summary>
   /// Gets the adapter's <see cref="IAdapter.SourceType"/>.
   /// </summary>
   protected Type SourceType { get; }

   /// <summary>
   /// Gets the adapter's <see cref="IAdapter.TargetType"/>.
   /// </summary>
   protected Type TargetType { get; }

   /// <summary>
   /// Gets the adapter's <see cref="IAdapter.SourceObject"/>.
   /// </summary>
   protected object SourceObject { get; }

   /// <summary>
   /// Gets the adapter's <see cref="IAdapter.TargetObject"/>.
   /// </summary>
   protected object TargetObject { get; }

   /// <summary>
   /// Gets the adapter's <see cref="IAdapter.AdapterFactory"/>.
   /// </summary>
   protected IAdapterFactory AdapterFactory { get; }

   /// <summary>
   /// Gets the adapter's <see cref="IAdapter.ResolutionContext"/>.
   /// </summary>
   protected object? ResolutionContext { get; }

   #region IAdapter Members
   /// <summary>
   /// These explicit implementations expose the protected properties only through IAdapter, so
   /// subclasses can read them but other callers must go through the interface.
   /// </summary>
   AdapterKind IAdapter.AdapterKind => AdapterKind;

   Type IAdapter.SourceType => SourceType;

   Type IAdapter.TargetType => TargetType;

   object IAdapter.SourceObject => SourceObject;

   object IAdapter.TargetObject => TargetObject;

   IAdapterFactory IAdapter.AdapterFactory => AdapterFactory;

   object? IAdapter.ResolutionContext => ResolutionContext;
   #endregion
}
