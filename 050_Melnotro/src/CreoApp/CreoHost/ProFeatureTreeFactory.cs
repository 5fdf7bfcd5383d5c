using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;

namespace CreoApp.CreoHost
{
    /// <summary>
    /// Builds an element tree level by level. stack[n] holds the last element appended at level n,
    /// and it becomes the parent of the next element appended at level n+1.
    /// </summary>
    public class ProFeatureTreeFactory
    {
        public const int DefaultDoubleDecimals = 7;

        /// <summary>
        /// Shared by every factory. Changing it affects all later AppendDouble calls in the
        /// process.
        /// </summary>
        private static int doubleDecimals = DefaultDoubleDecimals;

        public static int DoubleDecimals
        {
            get { return ProFeatureTreeFactory.doubleDecimals; }
            set { ProFeatureTreeFactory.doubleDecimals = value; }
        }

        private readonly List<ProElement> stack = new List<ProElement>();

        public ProFeatureTreeFactory()
        {

        }

        public ProFeatureTreeFactory(ProElement root)
        {
            stack.Add(root);
        }

        /// <summary>
        /// A level can be at most one deeper than the deepest level reached so far. A bigger jump
        /// makes the indexer throw, and level 0 has no parent. Appending at a level replaces that
        /// slot, so later deeper elements attach to the newest element.
        /// </summary>
        public ProFeatureTreeFactory Append(int depth, ProElement element)
        {
            if (depth >= stack.Count)
            {
                stack.Add(null);
            }
            stack[depth] = element;
            if (depth > 0)
            {
                var parent = stack[depth - 1];
                parent.AddChild(element);
            }
            return this;
        }

        /// <summary>
        /// An array element is built exactly like a compound one; its entries are added as children
        /// at level+1.
        /// </summary>
        public ProFeatureTreeFactory AppendArray(int depth, ProElementId id)
        {
            AppendCompound(depth, id);
            return this;
        }

        public ProFeatureTreeFactory AppendCompound(int depth, ProElementId id)
        {
            var compound = new ProElement(id);
            Append(depth, compound);
            return this;
        }

        public ProFeatureTreeFactory AppendInteger(int depth, ProElementId id, int initalValue)
        {
            var integer = new ProElement(id);
            integer.IntegerValue = initalValue;
            Append(depth, integer);
            return this;
        }

        public ProFeatureTreeFactory AppendDouble(int depth, ProElementId id, double initalValue)
        {
            var doublePrecision = new ProElement(id);
            // Decimals are set before the value so the rounding count from DoubleDecimals (7 by
            // default) applies to it.
            doublePrecision.ValueDecimals = DoubleDecimals;
            doublePrecision.DoubleValue = initalValue;
            Append(depth, doublePrecision);
            return this;
        }

        public ProFeatureTreeFactory AppendBoolean(int depth, ProElementId id, bool value)
        {
            var boolean = new ProElement(id);
            boolean.BooleanValue = value;
            Append(depth, boolean);
            return this;
        }

        public ProFeatureTreeFactory AppendString(int depth, ProElementId id, string value)
        {
            var str = new ProElement(id);
            str.StringValue = value;
            Append(depth, str);
            return this;
        }

        public ProFeatureTreeFactory AppendWideString(int depth, ProElementId id, string initalValue)
        {
            var wstr = new ProElement(id);
            wstr.WideStringValue = initalValue;
            Append(depth, wstr);
            return this;
        }

        /// <summary>
        /// Appends a reference. ProReference is constructed from provided parameters.
        /// </summary>
        /// <param name="depth">Level of the element where the reference is being appended to.</param>
        /// <param name="id">Element ID for the reference.</param>
        /// <param name="model">Model, where referenced item is being located.</param>
        /// <param name="type">Model item type of the reference.</param>
        /// <param name="selectedItemId">Model item ID of the reference.</param>
        /// <param name="path">If sketch resides in components this path should be provided for the reference.</param>
        public ProFeatureTreeFactory AppendSelection(int depth, ProElementId id, ProModel model, ProType type, int selectedItemId, ProAsmcomppath path = null)
        {
            var elementSelection = new ProElement(id);
            var modelItem = model.GetModelItemById(type, selectedItemId);
            var selection = new ProSelection(modelItem, path);
            var referenceSelection = selection.ToReference();

            elementSelection.ReferenceValue = referenceSelection;
            Append(depth, elementSelection);
            return this;
        }

        public ProFeatureTreeFactory AppendSelection(int depth, ProElementId id, ProModelitem modelItem)
        {
            var elementSelection = new ProElement(id);
            var selection = new ProSelection(modelItem, null);
            elementSelection.ReferenceValue = selection.ToReference();
            Append(depth, elementSelection);
            return this;
        }

        /// <summary>
        /// Appends a reference, which resides in separate sketch model.
        /// </summary>
        /// <param name="depth">Level of the element where the reference is being appended to.</param>
        /// <param name="id">Element ID for the reference.</param>
        /// <param name="sketchModel">Sketch model, where referenced item is located (child sketch model).</param>
        /// <param name="sketchFeature">Sketch feature, which contains the referenced item.</param>
        /// <param name="type">Model item type of the reference.</param>
        /// <param name="path">Component path, where sketch feature can be found.</param>
        public ProFeatureTreeFactory AppendSelection(int depth, ProElementId id, ProModel sketchModel, ProFeature sketchFeature, ProType type, ProAsmcomppath path)
        {
            var elementSelection = new ProElement(id);
            var modelItem = sketchModel.GetModelItemById(type, sketchFeature.ModelItemId);
            var selection = new ProSelection(modelItem, path);
            var referenceSelection = selection.ToReference();

            elementSelection.ReferenceValue = referenceSelection;
            Append(depth, elementSelection);
            return this;
        }

        /// <summary>
        /// Appends a reference.
        /// </summary>
        public ProFeatureTreeFactory AppendSelection(int depth, ProElementId id, ProModel model, ProType type, string refName, ProAsmcomppath componentPath = null)
        {
            var elementSelection = new ProElement(id);
            var modelItem = model.GetModelItemByName(type, refName);
            var selection = new ProSelection(modelItem, componentPath);
            var referenceSelection = selection.ToReference();

            elementSelection.ReferenceValue = referenceSelection;
            Append(depth, elementSelection);
            return this;
        }

        /// <summary>
        /// Adds a reference element whose value is an empty ProReference, with no item selected.
        /// </summary>
        public ProFeatureTreeFactory AppendSelectionEmpty(int depth, ProElementId id)
        {
            var elementSelection = new ProElement(id);
            var referenceSelection = new ProReference();
            
            elementSelection.ReferenceValue = referenceSelection;
            Append(depth, elementSelection);
            return this;
        }



        public ProFeatureTreeFactory AppendSelection(int depth, ProElementId id, ReferenceDescriptor reference)
        {
            // An empty name picks the lookup by id and any other name picks the lookup by name. A
            // null Name throws here.
            if (reference.Name.Length == 0)
                AppendSelection(depth, id, reference.Owner, reference.ItemType, reference.Id, reference.ComponentPath);
            else
                AppendSelection(depth, id, reference.Owner, reference.ItemType, reference.Name, reference.ComponentPath);
            return this;
        }

        public ProFeatureTreeFactory AppendSelection(int depth, ProElementId id, ProSelection sel)
        {
            var elementSelection = new ProElement(id);
            elementSelection.ReferenceValue = sel.ToReference();
            Append(depth, elementSelection);
            return this;
        }

        /// <summary>
        /// Extracts the root element from factory.
        /// </summary>
        /// <returns>The root element from created feature tree.</returns>
        public ProElement Root()
        {
            // Null only for a factory made with the default constructor that has not appended
            // anything yet.
            return stack.Count > 0 ? stack[0] : null;
        }

        public ProElement Last()
        {
            return stack.Count > 0 ? stack.Last() : null;
        }

    }
}
