/*
 * Edits the page-layout settings of paginated board items, such as page group, current page, page
 * count and height limit, and keeps settings shared by a page group consistent across the items in
 * that group. A static registry, one per closed type T, maps the key "this" or an element name to
 * reflected model properties. Setters consult it to decide whether a change applies only to the
 * selected Items or to every item in their affected page groups. Joining an occupied group copies
 * the registered values from an existing member inside one multi-command transaction, and the
 * Title element view model is pointed at the whole group's elements.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.Text;
using Melnotro.Designer.PcbDrawing.Implementation.DataAccess.Serialization;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.Commands.FieldSetters;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels.ElementItems;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.Visitors;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Serialization;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Shared;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;
using Melnotro.Designer.PcbDrawing.Properties;
using JetBrains.Annotations;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    /// <summary>
    /// Derived view models bind T to a concrete page item model; because the registry below is
    /// static, each closed type T keeps its own set of group-shared properties.
    /// </summary>
    public abstract class PropertiesViewPageModelBase<T> : ElementItemCollectionViewModel<T>, IItemPageViewModel
        where T : ElementCollectionDocumentItem, IItemPage

    {
        /// <summary>
        /// Registry key under which the page item's own shared properties are stored; every other
        /// key is an element name whose value is read through the item indexer.
        /// </summary>
        private const string ThisPropertyDictName = "this";

        /// <summary>
        /// Maps a registry key to a table of property name and reflected property on the model
        /// type. Entries hold null when the model type has no matching public property; the readers
        /// below skip those.
        /// </summary>
        private static readonly Dictionary<string, Dictionary<string, PropertyInfo>> GroupProperties =
            new Dictionary<string, Dictionary<string, PropertyInfo>>();

        #region Common

        /// <summary>Gets or sets the <see cref="IItemPage.PageGroupId" /> property value.</summary>
        public int PageGroupId
        {
            get => Model.PageGroupId;
            set
            {
                if (Model.PageGroupId != value)
                {
                    // The move runs first and SetElementsModels second, so element view models
                    // such as Title are rebound to the elements of the new group's members.
                    MoveItemToPageGroup(value);
                    SetElementsModels();
                    // Page count, page list and warning depend on the group's members, so they are
                    // refreshed as well.
                    OnPropertyChanged(nameof(PageGroupId));
                    OnPropertyChanged(nameof(WarningText));
                    OnPropertyChanged(nameof(PageCount));
                    OnPropertyChanged(nameof(PageList));
                }
            }
        }

        /// <summary>Gets or sets the <see cref="IItemPage.LimitPageHeight" /> property value.</summary>
        [Visitable("LimitPageHeight")]
        public bool LimitPageHeight
        {
            get => Model.LimitPageHeight;
            set
            {
                if (Model.LimitPageHeight != value)
                {
                    // LimitPageHeight is registered as group-shared in the static constructor, so
                    // this call is routed to every item in the affected page groups.
                    ExecutePropertyChangeCommand(nameof(LimitPageHeight), value);
                    OnPropertyChanged(nameof(LimitPageHeight));
                    OnPropertyChanged(nameof(PageNumberLabel));
                    OnPropertyChanged(nameof(WarningText));
                    OnPropertyChanged(nameof(PageCount));
                    OnPropertyChanged(nameof(PageList));
                }
            }
        }

        /// <summary>Gets or sets the <see cref="IItemPage.MaxPageHeight" /> property value.</summary>
        [Visitable("MaxPageHeight")]
        public int MaxPageHeight
        {
            // Returns 0 when there is no model.
            get => ((IItemPage)Model)?.MaxPageHeight ?? default;
            set
            {
                if (Model.MaxPageHeight != value)
                {
                    // Registered as group-shared, so this applies to the whole page group; the
                    // double and text forms and the page-dependent properties are notified too.
                    ExecutePropertyChangeCommand(nameof(MaxPageHeight), value);
                    OnPropertyChanged(nameof(MaxPageHeight));
                    OnPropertyChanged(nameof(MaxPageHeightDouble));
                    OnPropertyChanged(nameof(MaxPageHeightValue));
                    OnPropertyChanged(nameof(CurrentPage));
                    OnPropertyChanged(nameof(PageNumberLabel));
                    OnPropertyChanged(nameof(WarningText));
                    OnPropertyChanged(nameof(PageCount));
                    OnPropertyChanged(nameof(PageList));
                }
            }
        }

        /// <summary>Gets or sets the <see cref="IItemPage.MaxPageHeightDouble" /> property value.</summary>
        [Visitable("MaxPageHeightDouble")]
        public double MaxPageHeightDouble
        {
            get => ((IItemPage)Model)?.MaxPageHeightDouble ?? default;
            set
            {
                // Compares with a tolerance, so a value that differs only by floating-point noise
                // issues no command.
                if (!MathService.AreCloseToEqual(Model.MaxPageHeightDouble, value))
                {
                    // This property is not in the registry, so the group-wide path is called
                    // directly rather than through ExecutePropertyChangeCommand.
                    ExecutePageGroupPropertyChangeCommand(nameof(MaxPageHeightDouble), value);
                    OnPropertyChanged(nameof(MaxPageHeight));
                    OnPropertyChanged(nameof(MaxPageHeightDouble));
                    OnPropertyChanged(nameof(MaxPageHeightValue));
                    OnPropertyChanged(nameof(CurrentPage));
                    OnPropertyChanged(nameof(PageNumberLabel));
                    OnPropertyChanged(nameof(WarningText));
                    OnPropertyChanged(nameof(PageCount));
                    OnPropertyChanged(nameof(PageList));
                }
            }
        }

        /// <summary>
        /// Formats current page and page count with a resource template; with no model both
        /// arguments are null.
        /// </summary>
        public string PageNumberLabel => string.Format(Resources.Label_Page_Number_From_Total,
            ((IItemPage)Model)?.CurrentPage,
            ((IItemPage)Model)?.PageCount);

        /// <summary>Gets or sets the <see cref="IItemPage.MaxPageHeightDouble" />  property in string representation.</summary>
        public string MaxPageHeightValue
        {
            // Shows the height in the current measurement system.
            get => UnitConversionsProvider.ToLengthString(MaxPageHeightDouble, UnitConversionsProvider.CurrentMeasurementSystem);
            set
            {
                // Null, empty or unparseable text is ignored and leaves the height unchanged; a
                // parsed distance goes through MaxPageHeightDouble, so it is applied to the whole
                // page group.
                if (!string.IsNullOrEmpty(value))
                {
                    if (UnitConversionsProvider.TryParseLength(value, UnitConversionsProvider.CurrentMeasurementSystem, out var distance))
                    {
                        MaxPageHeightDouble = distance;
                    }
                }
            }
        }

        /// <summary>Gets or sets the <see cref="IItemPage.CurrentPage" /> property value.</summary>
        [Visitable("CurrentPage")]
        public int CurrentPage
        {
            get => Model.CurrentPage;
            set
            {
                if (Model.CurrentPage != value)
                {
                    // CurrentPage is not registered as group-shared, so the base class handles it
                    // rather than the page-group path.
                    ExecutePropertyChangeCommand(nameof(CurrentPage), value);
                    OnPropertyChanged(nameof(CurrentPage));
                    OnPropertyChanged(nameof(WarningText));
                    OnPropertyChanged(nameof(PageNumberLabel));
                }
            }
        }

        public int PageCount => Model.PageCount;
        /// <summary>
        /// Page numbers 1 through PageCount as objects; PageCount 3 yields 1, 2, 3, zero yields an
        /// empty sequence, and a negative count makes Enumerable.Range throw.
        /// </summary>
        public IEnumerable<object> PageList => Enumerable.Range(1, PageCount).Cast<object>();

        [Visitable("ShowEmptyLines")]
        public bool ShowEmptyLines
        {
            get => Model.ShowEmptyLines;
            set
            {
                if (Model.ShowEmptyLines != value)
                {
                    // Registered as group-shared in the static constructor, so the change spreads
                    // across the page group.
                    ExecutePropertyChangeCommand(nameof(ShowEmptyLines), value);
                    OnPropertyChanged(nameof(ShowEmptyLines));
                }
            }
        }

        /// <summary>
        /// Recomputed on every read; setters raise its notification whenever page placement may
        /// change.
        /// </summary>
        public string WarningText => GetWarningMessage();

        #endregion

        #region PropertyDictionaries

        /// <summary>
        /// Registers the page item properties shared by all items of a page group; runs once per
        /// closed type T before first use.
        /// </summary>
        static PropertiesViewPageModelBase()
        {
            AddGroupProperty(nameof(ShowEmptyLines));
            AddGroupProperty(nameof(MaxPageHeight));
            AddGroupProperty(nameof(LimitPageHeight));
        }

        /// <summary>
        /// With addNew a missing key gets a new empty table that is stored and returned; otherwise
        /// a missing key yields null.
        /// </summary>
        private static Dictionary<string, PropertyInfo> GetPropertiesDictionary(string objName, bool addNew)
        {
            if (!GroupProperties.TryGetValue(objName, out var objPropDict) && addNew)
            {
                objPropDict = new Dictionary<string, PropertyInfo>();
                GroupProperties.Add(objName, objPropDict);
            }

            return objPropDict;
        }

        /// <summary>
        /// Reflects the named property from the model type T, not from this view model, because
        /// values are later read from model items. Registering a name twice throws, since
        /// Dictionary.Add rejects duplicate keys.
        /// </summary>
        protected static void AddGroupProperty(string propertyName)
        {
            var propertiesDictionary = GetPropertiesDictionary(ThisPropertyDictName, true);
            var propInfo = typeof(T).GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty);
            propertiesDictionary.Add(propertyName, propInfo);
        }

        /// <summary>
        /// Registers a shared element property under the element's name. That name must equal the
        /// element's Name and be accepted by the item indexer, because both lookups use it.
        /// </summary>
        protected static void AddGroupElementProperty<TE>(string elementName, string propertyName)
            where TE : class, IElementItem
        {
            var propertiesDictionary = GetPropertiesDictionary(elementName, true);
            var propInfo = typeof(TE).GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty);
            propertiesDictionary.Add(propertyName, propInfo);
        }


        #endregion

        protected PropertiesViewPageModelBase()
        {
        }

        protected PropertiesViewPageModelBase(
            [NotNull] IMeasurementUnitConversionsProvider unitsConversionsProvider,
            [NotNull] IComponentCompositionService componentCompositionService,
            [CanBeNull] IDrawingDocumentUI ui,
            PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties)
            : base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
        }

        #region Methods

        /// <summary>
        /// After the base rebinds element models, Title is rebound to the Title elements of all
        /// items in the affected page groups.
        /// </summary>
        protected override void SetElementsModels()
        {
            base.SetElementsModels();
            SetElementModels(Title, "Title");
        }

        private void SetElementModels(IElementItemViewModel elementModel, string name)
        {
            var itemsList = GetElementItemsToPropertyChange(name);
            // A null list means no group sharing applies, so the element model keeps the models
            // the base assigned.
            if (itemsList != null)
            {
                elementModel.Models = itemsList;
            }
        }

        /// <summary> Returns a list of all Elements which Properties has to be changed. </summary>
        [CanBeNull]
        private IEnumerable<IElementItem> GetElementItemsToPropertyChange(
            string elementName)
        {
            // Returns null when the element has no registered shared properties, or there are no
            // items or no UI to resolve page groups.
            if (GetPropertiesDictionary(elementName, false) == null || Items == null || Ui == null)
            {
                return null;
            }

            // Starts from the selected items and adds every item of each affected page group;
            // Distinct then removes items counted twice.
            var allList = new List<T>(Items.OfType<T>());
            var pageGroups = this.Ui.GetAffectedPageGroups<T>(Items.OfType<T>());
            foreach (var pageGroupId in pageGroups)
            {
                allList.AddRange(Ui.GetAllItemsInPageGroup<T>(pageGroupId));
            }

            // The indexer maps each item to its element by name, and items lacking that element
            // are dropped. The query is lazy and runs when it is enumerated.
            return allList
                .Distinct()
                .Select(i => i[elementName])
                .Where(i => i != null);
        }

        public override void ExecutePropertyChangeCommand(string propertyName, object propertyValue)
        {
            // Registered group-shared properties go to every item in the affected page groups;
            // others use the base behavior. The lookup relies on the "this" entry, which the
            // static constructor creates.
            if (GetPropertiesDictionary(ThisPropertyDictName, false)
                .ContainsKey(propertyName))
            {
                ExecutePageGroupPropertyChangeCommand(propertyName, propertyValue);
                return;
            }

            base.ExecutePropertyChangeCommand(propertyName, propertyValue);
        }

        protected void ExecutePageGroupPropertyChangeCommand(string propertyName, object propertyValue)
        {
            // Wraps a fixed value in a function so every item gets the same value.
            ExecutePageGroupPropertyChangeCommand(propertyName, x => propertyValue);
        }

        /// <summary>
        /// The function receives each item, so callers can compute per-item values; the optional
        /// actions and the rollback order are passed on to the item command helper and to the
        /// commit.
        /// </summary>
        protected void ExecutePageGroupPropertyChangeCommand(
            string propertyName,
            Func<T, object> propertyValueFunc,
            Action<T> beforeCommandAction = null,
            Action beforeFinalCommitAction = null,
            bool reverseRollbackOrder = false)
        {
            // Without a UI only the selected items are changed, because page groups cannot be
            // resolved.
            var allList = new List<T>(Items.OfType<T>());
            if (this.Ui != null)
            {
                var pageGroups = Ui.GetAffectedPageGroups<T>(Items.OfType<T>());
                foreach (var pageGroupId in pageGroups)
                {
                    allList.AddRange(Ui.GetAllItemsInPageGroup<T>(pageGroupId));
                }
            }

            // All item commands run inside one multi-command transaction, so the group change is
            // committed together.
            CommandsService.BeginMultiCommandTransaction();
            ExecuteItemsPropertyChangeCommand(allList.Distinct(), propertyName, propertyValueFunc, beforeCommandAction,
                beforeFinalCommitAction);
            CommandsService.CommitMultiCommandTransaction(reverseRollbackOrder);
        }

        /// <summary>
        /// Assigns the selected items to page group value and adopts the shared settings of that
        /// group when it already has other members.
        /// </summary>
        private void MoveItemToPageGroup(int value)
        {
            // Zero is handled as a plain property change with nothing copied.
            if (value == 0)
            {
                ExecutePropertyChangeCommand(nameof(PageGroupId), value);
                return;
            }

            // Picks an existing member of the target group that is not being moved, to supply the
            // values to copy; without a UI or such a member, the id is simply set.
            var possiblePageItem = Ui?.GetAllItemsInPageGroup<T>(value)
                .FirstOrDefault(i => !Items.Contains(i));
            if (possiblePageItem == null)
            {
                ExecutePropertyChangeCommand(nameof(PageGroupId), value);
                return;
            }

            // The id, the copied settings and the element values are issued in one transaction so
            // they are committed together.
            CommandsService.BeginMultiCommandTransaction();
            ExecuteItemsPropertyChangeCommand(Items, nameof(PageGroupId), x => value);
            // Each registered page property is read from the existing member and written only to
            // the moved items; calling the item helper directly keeps it off the page-group path.
            var propertiesDictionary = GetPropertiesDictionary(ThisPropertyDictName, false);
            if (propertiesDictionary != null)
            {
                foreach (var prop in propertiesDictionary)
                {
                    if (prop.Value != null)
                    {
                        var propValue = prop.Value.GetValue(possiblePageItem, null);
                        ExecuteItemsPropertyChangeCommand(Items, prop.Key, _ => propValue);
                    }
                }
            }

            // Element view models are refreshed from the moved items before element values are
            // copied through them.
            base.SetElementsModels();

            // Only keys with a case here are copied: "Title" copies from the existing member's
            // Title element, and other keys, including "this", are skipped.
            foreach (var groupObjPair in GroupProperties)
            {
                switch (groupObjPair.Key)
                {
                    case "Title":
                        MoveElementsToPageGroup(Title, possiblePageItem.Title);
                        break;
                }
            }

            CommandsService.CommitMultiCommandTransaction();
        }

        /// <summary>
        /// Copies each registered property of the source element through the element view model's
        /// external change command. Does nothing when either argument is null or the element's Name
        /// has no registry entry.
        /// </summary>
        private void MoveElementsToPageGroup<TE>(ElementItemViewModelBase<TE> elementModel, TE sourceElement)
            where TE : class, IElementItem
        {
            if (sourceElement == null || elementModel == null)
            {
                return;
            }

            var dictionary = GetPropertiesDictionary(sourceElement.Name, false);
            if (dictionary == null)
            {
                return;
            }

            foreach (var pair in dictionary)
            {
                if (pair.Value != null)
                {
                    var propValue = pair.Value.GetValue(sourceElement, null);
                    elementModel.ExecuteExternalPropertyChangeCommand(pair.Key, propValue);
                }
            }
        }

        /// <summary>
        /// Empty when heights are not limited. Otherwise it checks, in order, for missing pages,
        /// pages beyond the count and repeated pages, and returns the first problem found.
        /// </summary>
        private string GetWarningMessage()
        {
            if (!LimitPageHeight)
            {
                return "";
            }

            // Current page of each item in the group, or of the selected items when there is no
            // UI; the query is lazy and is re-enumerated by each check below.
            var allGroup = (Ui?.GetAllItemsInPageGroup<T>(PageGroupId) ?? Items).Select(i => i.CurrentPage);
            // Example: PageCount 3 with pages {1, 3} misses page 2.
            if (Enumerable.Range(1, PageCount).Any(p => !allGroup.Contains(p)))
            {
                return "Not All Pages were Placed";
            }

            // Example: PageCount 3 with pages {1, 2, 3, 4} has four distinct pages, so an item
            // sits past the last page.
            if (allGroup.Distinct().Count() > PageCount)
            {
                return "Contains empty pages";
            }

            // Reached only when the distinct pages are exactly 1 through PageCount, so any extra
            // items must share a page; for example, pages {1, 2, 2, 3} with PageCount 3.
            if (allGroup.Count() > PageCount)
            {
                return "Contains page duplications";
            }

            return "";
        }

        #endregion
    }
}
