/*
 * Builds a bill of materials through the host's BOM manager, for either a whole project or a
 * single PCB document. It temporarily sets the manager's options and reads the grouped rows. Each
 * row's designators become components that share that row's parameters. Finally it collects the
 * schema's parameter names.
 */
namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Bom
{
    using System.Collections.Generic;
    using System.Linq;

    using EDP;

    using DXP = global::DXP;

    internal class SchemaBom : IBom
    {
        private readonly IBomManager bomManager;

        public SchemaBom(IProject project, IList<string> groupBy)
        {
            this.GroupBy = groupBy;
            this.Source = BomSource.Project;
            
            this.ParamNames = new List<string>();
            this.Items = new List<IBomItem>();

            IBomManagerFactory bomManagerFactory = Utils.GetBomManagerFactory(DXP.GlobalVars.Client);
            this.bomManager = bomManagerFactory.GetManagerForProject(project);

            this.GenerateComponents();
        }

        public SchemaBom(IDocument pcbDoc, IList<string> groupBy)
        {
            this.GroupBy = groupBy;
            this.Source = BomSource.Project;
            
            this.ParamNames = new List<string>();
            this.Items = new List<IBomItem>();
            
            IBomManagerFactory bomManagerFactory = Utils.GetBomManagerFactory(DXP.GlobalVars.Client);
            this.bomManager = bomManagerFactory.GetManagerForDocument(pcbDoc);

            this.GenerateComponents();
        }

        public IList<string> ParamNames { get; }
        public IList<IBomItem> Items { get; }
        public IList<string> GroupBy { get; }
        public BomSource Source { get; }

        private void GenerateComponents()
        {
            IBomManagerOptions options = this.bomManager.GetOptions();
            // The manager's current options are saved here and restored in finally, so the
            // settings forced below are undone even if reading the schema throws.
            object optState = options.GetState();
            try
            {
                options.SetAutoGroup(true);
                // Each GroupBy name becomes "name=True", and the results are joined with "|":
                // GroupBy {Comment, Footprint} gives "Comment=True|Footprint=True". The grouping
                // itself is done by the manager through auto-group.
                options.SetGroupOrder(string.Join("|", this.GroupBy.Select(s => s + "=True").ToList()));
                options.SetUseCurrentVariant(true);
                options.SetIncludeNotFitted(false);
                options.SetIncludeAlternatives(true);
                options.SetIncludeDbParametersInVariations(false);
                options.SetIncludeDbParameters(false);
                options.SetIncludePcbParameters(false);

                var schema = this.bomManager.GetSchema();
                var components = schema.GetComponents();

                for (var i = 0; i < components.GetCount(); i++)
                {
                    EDP.IBomComponent component = components.GetItem(i);

                    // Rows without a Designator parameter are skipped. Each of a row's
                    // comma-separated designators is trimmed and becomes a SchemaComponent in one
                    // item, so "C1, C2" yields C1 and C2 with identical parameters.
                    if (component.GetParameters().TryGetParameter("Designator", out var designatorParam))
                    {
                        var bomItem = new BomItem();
                        foreach (var designator in designatorParam.GetStrValue().Split(','))
                        {
                            bomItem.AddComponent(new SchemaComponent(component, designator.Trim()));
                        }

                        this.Items.Add(bomItem);
                    }
                }

                // Parameter names come only from the schema's definitions; unlike ProjectBom, this
                // code does not add Designator and Quantity itself.
                var paramDefinitions = schema.GetParameterDefinitions();
                for (int i = 0; i < paramDefinitions.GetCount(); i++)
                {
                    IBomParameterDefinition parameterDef = paramDefinitions.GetItem(i);
                    this.ParamNames.Add(parameterDef.GetName());
                }
            }
            finally
            {
                options.RestoreState(optState);
            }
        }
    }
}
