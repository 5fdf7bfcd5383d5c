/*
 * Highlights a reported DFM violation on the PCB board of the project document. Visualize accepts
 * only the DfmRuleViolationDto instances that AmfDfmValidator produces. It resolves the PCB server
 * module and board afresh on each call from the document's file name, and passes the stored native
 * violation and the zoom flag to the board's manufacturing DRC provider. Any missing piece raises
 * an exception.
 */
namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration
{
    using Melnotro.ActiveManufacturing.Dfm;
    using Melnotro.ActiveManufacturing.Plugin.DxpIntegration;
    using Melnotro.Infrastructure.Composition;
    using DXP;
    using PCB;
    using System;

    internal class AmfDfmViolationVisualizer : IAmfDfmViolationVisualizer
    {
        private readonly AmfDxpModule dxpModule;
        private readonly AmfProjectDocument projectDocument;

        public AmfDfmViolationVisualizer(AmfDxpModule dxpModule, AmfProjectDocument projectDocument)
        {
            this.dxpModule = dxpModule;
            this.projectDocument = projectDocument;
        }

        #region IAmfDfmViolationVisualizer Members

        public void Visualize(IAmfDfmRuleViolation violation, bool zoom)
        {
            // Other IAmfDfmRuleViolation implementations are rejected because only the DTO carries
            // SourceViolation.
            var dfmViolation = violation as DfmRuleViolationDto;
            if (dfmViolation == null)
            {
                throw new ArgumentException("Invalid violation instance", nameof(violation));
            }

            var dxpModule = this.dxpModule.Client.GetServerModuleByName("PCB") as PCB.IPCB_ServerInterface;
            if (dxpModule == null)
            {
                throw new Exception("PCB module is not available");
            }

            var doc = this.projectDocument.DocumentInfo.Document;
            var board = dxpModule.GetPCBBoardByPath(doc.GetFileName());
            if (board == null)
            {
                throw new Exception("PCB board is not available");
            }

            var manufacturingDrcProvider = board as PCB.IPCB_XLibManufacturingDRCProvider;
            if (manufacturingDrcProvider == null)
            {
                throw new Exception("IPCB_ManufacturingDRCProvider is not available");
            }

            manufacturingDrcProvider.HighlightViolation(dfmViolation.SourceViolation, zoom);
        }

        #endregion
    }
}
