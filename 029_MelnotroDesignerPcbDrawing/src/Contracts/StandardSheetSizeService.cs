/*
 * Exported through MEF as IStandardSheetSizeService, it supplies named standard sheet sizes. The
 * list is built on the first read of Sizes by converting fixed millimetre dimensions to points
 * through the imported measurement units service, so that import must be satisfied first. Each
 * size is stored with its longer side as width. Both lookups scan the list in insertion order and
 * return the first match, or the default value when nothing matches.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    [Export(typeof(IStandardSheetSizeService))]
    public class StandardSheetSizeService : IStandardSheetSizeService
    {
        /// <summary>
        /// Stays null until Sizes is first read; after that the same list is returned on every
        /// read.
        /// </summary>
        private List<SheetSizeDescriptor> sizes = null;

        [Import]
        private IMeasurementUnitsService measurementUnitsService = null;

        public IEnumerable<SheetSizeDescriptor> Sizes
        {
            get
            {
                // The list is built lazily, so no conversion happens until some caller actually
                // asks for sizes.
                if (this.sizes == null)
                {
                    this.InitSizes();
                }
                return this.sizes;
            }
        }

        private void InitSizes()
        {
            // The first argument is always the longer edge, giving landscape sizes: A4 becomes
            // MmsToPoints(297) by MmsToPoints(210).
            this.sizes = new List<SheetSizeDescriptor>();
            this.sizes.Add(new SheetSizeDescriptor("A0", new Size(
                measurementUnitsService.MmsToPoints(1189),
                measurementUnitsService.MmsToPoints(841))));

            this.sizes.Add(new SheetSizeDescriptor("A1", new Size(
                measurementUnitsService.MmsToPoints(841),
                measurementUnitsService.MmsToPoints(594))));

            this.sizes.Add(new SheetSizeDescriptor("A2", new Size(
                measurementUnitsService.MmsToPoints(594),
                measurementUnitsService.MmsToPoints(420))));

            this.sizes.Add(new SheetSizeDescriptor("A3", new Size(
                measurementUnitsService.MmsToPoints(420),
                measurementUnitsService.MmsToPoints(297))));

            this.sizes.Add(new SheetSizeDescriptor("A4", new Size(
                measurementUnitsService.MmsToPoints(297),
                measurementUnitsService.MmsToPoints(210))));

            // ANSI A uses the same millimetre values as Letter, and ANSI B the same as Tabloid, so
            // each pair converts to identical Size values.
            this.sizes.Add(new SheetSizeDescriptor("ANSI A", new Size(
                measurementUnitsService.MmsToPoints(279),
                measurementUnitsService.MmsToPoints(216))));

            this.sizes.Add(new SheetSizeDescriptor("ANSI B", new Size(
                measurementUnitsService.MmsToPoints(432),
                measurementUnitsService.MmsToPoints(279))));

            this.sizes.Add(new SheetSizeDescriptor("ANSI C", new Size(
                measurementUnitsService.MmsToPoints(559),
                measurementUnitsService.MmsToPoints(432))));

            this.sizes.Add(new SheetSizeDescriptor("ANSI D", new Size(
                measurementUnitsService.MmsToPoints(864),
                measurementUnitsService.MmsToPoints(559))));

            this.sizes.Add(new SheetSizeDescriptor("ANSI E", new Size(
                measurementUnitsService.MmsToPoints(1118),
                measurementUnitsService.MmsToPoints(864))));

            this.sizes.Add(new SheetSizeDescriptor("Letter", new Size(
                measurementUnitsService.MmsToPoints(279),
                measurementUnitsService.MmsToPoints(216))));

            this.sizes.Add(new SheetSizeDescriptor("Legal", new Size(
                measurementUnitsService.MmsToPoints(356),
                measurementUnitsService.MmsToPoints(216))));

            this.sizes.Add(new SheetSizeDescriptor("Tabloid", new Size(
                measurementUnitsService.MmsToPoints(432),
                measurementUnitsService.MmsToPoints(279))));
        }

        /// <summary>
        /// Uses string ==, which is ordinal and case-sensitive, so "a4" finds nothing.
        /// </summary>
        public SheetSizeDescriptor GetDescriptorByName(string name)
        {
            return this.Sizes.FirstOrDefault(s => s.Name == name);
        }

        /// <summary>
        /// Compares sizes exactly after conversion. Because of the duplicate pairs, Letter
        /// dimensions return the ANSI A entry and Tabloid dimensions return ANSI B, since those
        /// come first in the list.
        /// </summary>
        public SheetSizeDescriptor GetDescriptorBySize(Size size)
        {
            return this.Sizes.FirstOrDefault(s => s.Size == size);
        }
    }
}
