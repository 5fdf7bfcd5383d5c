using System.Collections.Generic;

namespace Melnotro.Infrastructure.Features
{
    /// <summary>
    /// The features a component offers, with their availability.
    /// </summary>
    public interface IFeaturesProvider
    {
        IEnumerable<IFeatureState> Features { get; }
    }
}
