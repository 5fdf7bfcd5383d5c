namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Host side of change indication: builds the highlight item for one board object.
    /// </summary>
    public interface IBoardIndicationService
    {
        /// <summary>Whether an indication (preview) of the service's own is running on the board.</summary>
        bool IsRunning { get; }

        IChangeIndicationItem CreateIndicationItemForObject(IndicationContext dataContext, BoardObject boardObject, DataChangeType changeType);

        IChangeIndicationItem CreateIndicationItemForObject2(IndicationContext dataContext, BoardObject boardObject, DesignChangeItem changeItem);
    }

    /// <summary>
    /// Host side of change indication for multiboard (MBA) changes; optional.
    /// </summary>
    public interface IMultiboardIndicationService
    {
        IChangeIndicationItem CreateIndicationItem(IndicationContext dataContext, DesignChangeItem changeItem);

        /// <summary>Empties the cache of parts loaded for change previews.</summary>
        void ClearCachedData();

        /// <summary>Loads a multiboard part into the preview cache; false when it cannot be loaded.</summary>
        bool LoadPartToCache(IMbaObject mbaPart);
    }
}
