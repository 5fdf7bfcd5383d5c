/*
 * Keeps snap providers under string keys. For a hit-tested cursor position it asks every provider
 * the filters admit for a snap, and keeps the one nearest the point on the page. Each query,
 * whether or not a snap was found, is wrapped in a SnapManagerPositionResult and pushed to the
 * UI's shared snap position notificator before being returned. Providers must be added under
 * unique keys before querying. Enabled switches all snapping off without removing any provider.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps.SnapProviders;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;

public class SnapManager : ISnapManager, ISnapProviderContainer
{
    /// <summary>
    /// Each key maps to a provider and its metadata; the key is also how SnapManagerExtension finds
    /// specific providers again.
    /// </summary>
    private readonly Dictionary<string, KeyValuePair<ISnapProvider, SnapProviderMetadata>> providers =
        new Dictionary<string, KeyValuePair<ISnapProvider, SnapProviderMetadata>>();

    private IEnumerable<KeyValuePair<ISnapProvider, SnapProviderMetadata>> Providers => providers.Values;

    public bool Enabled { get; set; }

    public SnapManager(IDrawingDocumentUI ui)
    {
        Ui = ui;
        Enabled = true;
        PositionNotificator = ui.Editing.SnapPositionNotificator;
    }

    #region ISnapManager
    public IPositionNotificator PositionNotificator { get; }
    public IDrawingDocumentUI Ui { get; }

    public bool ContainsSnapProvider(string key)
    {
        return providers.ContainsKey(key);
    }

    public ISnapProvider GetSnapProvider(string key)
    {
        // A missing key throws from the dictionary indexer, so check ContainsSnapProvider first.
        return providers[key].Key;
    }

    public void AddSnapProvider(string key, ISnapProvider provider, SnapProviderMetadata data)
    {
        // A duplicate key throws InvalidProgramException instead of replacing the existing
        // provider.
        if (providers.ContainsKey(key))
        {
            throw new InvalidProgramException();
        }

        providers.Add(key, new KeyValuePair<ISnapProvider, SnapProviderMetadata>(provider, data));
    }

    public void RemoveSnapProvider(string key)
    {
        if (!providers.ContainsKey(key))
        {
            throw new InvalidProgramException();
        }

        var removeOld = providers[key];
        providers.Remove(key);
    }

    public ISnapManagerPositionResult GetSnapPosition(Vector windowPosition, DrawingHitTestOptions options,
        ISnapFilters filters)
    {
        var hitTestResult = Ui.HitTest(windowPosition.ToWindowsPoint(), options);
        return GetSnapPosition(windowPosition, hitTestResult, filters);
    }
    #endregion

    private IEnumerable<ISnapProvider> GetFilteredProviders(Func<ISnapProvider, bool> providerFilter)
    {
        // A null filter admits every provider.
        return Providers.Where(pair => providerFilter == null || providerFilter(pair.Key)).Select(pair => pair.Key);
    }

    /// <summary>
    /// Returns true when second should replace first. Any result replaces a missing pick, a null
    /// second never replaces an existing one, and otherwise second must be strictly nearer to
    /// PointOnPage. Example: first at squared distance 25 and second at 2, so 25 &gt; 2 and second
    /// wins; equal distances keep first.
    /// </summary>
    private bool CloserSnapResult(ISnapProviderResult first, ISnapProviderResult second,
        DrawingHitTestResult hitTestResult)
    {
        if (first == null)
        {
            return true;
        }

        if (second == null)
        {
            return false;
        }

        var firstLen = (first.SnapPosition.ToWindowsPoint() - hitTestResult.PointOnPage).LengthSquared;
        var secondLen = (second.SnapPosition.ToWindowsPoint() - hitTestResult.PointOnPage).LengthSquared;

        return firstLen >
               secondLen;
    }

    public ISnapManagerPositionResult GetSnapPosition(Vector windowPosition, DrawingHitTestResult hitTestResult,
        ISnapFilters filters)
    {
        ISnapProvider closerSnapProvider = null;
        ISnapProviderResult closerSnap = null;

        // When snapping is disabled, or there is no hit test or no filters, no provider is
        // consulted and SnapPosition falls back to the hit point or the window position.
        if (Enabled && hitTestResult != null && filters != null)
        {
            foreach (ISnapProvider provider in GetFilteredProviders(filters.ProviderFilter))
            {
                ISnapProviderResult snapResult = provider.GetSnapPosition(hitTestResult, filters);
                // Because the comparison is strict, a tie keeps the provider enumerated earlier.
                if (CloserSnapResult(closerSnap, snapResult, hitTestResult))
                {
                    closerSnapProvider = provider;
                    closerSnap = snapResult;
                }
            }
        }

        var snapResultPosition = new SnapManagerPositionResult(windowPosition, hitTestResult, closerSnapProvider,
            closerSnap);
        // This makes the result the notificator's Tag, unless the position is unchanged; then the
        // earlier result stays as Tag.
        PositionNotificator.SetPosition(snapResultPosition.SnapPosition, snapResultPosition);
        return snapResultPosition;
    }
}
