/*
 * Builds a bill of materials directly from a board's component objects. The constructor runs three
 * steps in a fixed order: it collects fitted components from the board, derives the column list
 * from their parameters, then groups them into items by the requested columns. Column discovery
 * and grouping both read the collected list, so collection must run first. Nothing repopulates the
 * lists afterwards, so the BOM reflects the board as it was at construction.
 */
using System.Collections.Generic;
using PCB;

namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Bom
{
    class PcbBom : IBom
    {
        /// <summary>
        /// Fitted components in board iteration order; column discovery and grouping both walk this
        /// list.
        /// </summary>
        private readonly List<PcbComponent> components;
        private readonly IPCB_Board board;

        public PcbBom(IPCB_Board board, IList<string> groupBy)
        {
            this.board = board;
            GroupBy = groupBy;
            Source = BomSource.Pcb;
            components = new List<PcbComponent>();
            ParamNames = new List<string>();
            Items = new List<IBomItem>();

            // The order matters: GenerateParamNames and GroupComponents both read components,
            // which stays empty until this call fills it.
            GenerateComponents();
            GenerateParamNames();
            GroupComponents();
        }

        public IList<string> ParamNames { get; }

        public IList<IBomItem> Items { get; }

        public IList<string> GroupBy { get; }

        public BomSource Source { get; }

        private void GenerateComponents()
        {
            // The iterator is a board resource; the finally block destroys it even if a wrapper
            // constructor throws partway through.
            var iterator = board.BoardIterator_Create();
            try
            {
                var objectSet = new TObjectSet();
                objectSet.Add(TObjectId.eComponentObject);
                iterator.AddFilter_ObjectSet(objectSet);
                // Combined with the component type filter above, only components on the electrical
                // layer set are returned.
                iterator.AddFilter_LayerSet_2(PCBConstant.ElectricalLayersSet);
                iterator.AddFilter_Method(TIterationMethod.eProcessAll);
                var component = iterator.FirstPCBObject() as IPCB_Component;
                while (component != null)
                {
                    if (IsFitted(component))
                        components.Add(new PcbComponent(component));

                    // The as-cast turns both end-of-iteration and any non-component result into
                    // null, and either one ends the loop.
                    component = iterator.NextPCBObject() as IPCB_Component;
                }
            }
            finally
            {
                board.BoardIterator_Destroy(ref iterator);
            }
        }

        private void GenerateParamNames()
        {
            // Designator and Quantity always lead the column list, because BomItem computes them
            // instead of reading them from a component.
            ParamNames.Add("Designator");
            ParamNames.Add("Quantity");
            foreach (var component in components)
            {
                foreach (var pair in component.Parameters)
                {
                    // Columns keep first-seen order, and a name already listed, including the two
                    // fixed ones, is not added again.
                    if (!ParamNames.Contains(pair.Key))
                        ParamNames.Add(pair.Key);
                }
            }
        }

        /// <summary>
        /// Each component not yet placed starts a new item and pulls in every later unplaced
        /// component whose values match on all GroupBy columns by exact string equality. For
        /// example, with GroupBy = [Comment] and R1=10k, R2=1k, R3=10k, the items are {R1,R3} and
        /// {R2}. An empty GroupBy lets everything match, which gives a single item.
        /// </summary>
        private void GroupComponents()
        {
            var addedComponents = new List<PcbComponent>();
            for (int i = 0; i < components.Count; i++)
            {
                var component = components[i];
                // PcbComponent does not override equality, so this check compares references, and
                // each wrapper is placed at most once.
                if (!addedComponents.Contains(component))
                {
                    var bomItem = new BomItem();
                    bomItem.AddComponent(component);
                    addedComponents.Add(component);
                    for (int j = i + 1; j < components.Count; j++)
                    {
                        var component2 = components[j];
                        if (!addedComponents.Contains(component2))
                        {
                            bool match = true;
                            foreach (var groupBy in GroupBy)
                            {
                                // A missing parameter reads as an empty string, so two components
                                // that both lack a column count as matching on it.
                                if (component.GetParamValue(groupBy) !=
                                    component2.GetParamValue(groupBy))
                                {
                                    match = false;
                                    break;
                                }
                            }
                            if (match)
                            {
                                bomItem.AddComponent(component2);
                                addedComponents.Add(component2);
                            }
                        }
                    }
                    Items.Add(bomItem);
                }
            }
        }

        /// <summary>
        /// Graphical, mechanical and the two no-BOM kinds are excluded; every other kind counts as
        /// fitted.
        /// </summary>
        private bool IsFitted(IPCB_Component component)
        {
            var kind = component.GetState_ComponentKind();

            return !(kind == EDP.TComponentKind.eComponentKind_Graphical ||
                     kind == EDP.TComponentKind.eComponentKind_Mechanical ||
                     kind == EDP.TComponentKind.eComponentKind_NetTie_NoBOM ||
                     kind == EDP.TComponentKind.eComponentKind_Standard_NoBOM);
        }
    }
}
