// Written for this part (no file held it): the violation AmfDfmValidator hands to the app and
// AmfDfmViolationVisualizer highlights again, with the PCB's own violation kept inside.
namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration
{
    using Melnotro.ActiveManufacturing.Dfm;

    internal class DfmRuleViolationDto : IAmfDfmRuleViolation
    {
        public PCB.IPCB_XLibManufacturingViolation SourceViolation { get; set; }

        public string Name { get; set; }

        public string Description { get; set; }

        public string LayerName { get; set; }

        public object TargetValue { get; set; }

        public object ActualValue { get; set; }
    }
}
