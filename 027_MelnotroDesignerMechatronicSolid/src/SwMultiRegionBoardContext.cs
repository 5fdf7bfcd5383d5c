/*
 * Holds the multi-region state for one board context. Initialize must run after construction:
 * until then IsMultiRegionBoard is false and ComponentAssemblies is null. The split-line
 * dictionaries start empty and are not filled here.
 */
using System;
using System.Collections.Generic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.SolidWorks.Plugin.Design;
using SolidWorks.Interop.sldworks;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    public class SwMultiRegionBoardContext
    {
        public SwBoardContext BoardContext { get; }

        public bool IsMultiRegionBoard { get; private set; }

        public Dictionary<string, Component2> ComponentAssemblies { get; private set; }

        public Dictionary<Tuple<SplitLine, string>, SelectionSet> SplitLineVertices { get; } = new Dictionary<Tuple<SplitLine, string>, SelectionSet>();

        /// <summary>
        /// A public field rather than a property, so callers can replace the whole dictionary as
        /// well as edit its entries.
        /// </summary>
        public Dictionary<SplitLine, Tuple<BoardPoint, BoardPoint>> SnappedSplitLines = new Dictionary<SplitLine, Tuple<BoardPoint, BoardPoint>>();

        public SwMultiRegionBoardContext(SwBoardContext boardContext)
        {
            this.BoardContext = boardContext;
        }

        public void Initialize()
        {
            // A missing outline part gives false without calling the helper.
            this.IsMultiRegionBoard = this.BoardContext.BoardOutlinePart != null && MultiregionHelper.IsMultiRegionBoard(null, (ModelDoc2)this.BoardContext.BoardOutlinePart);

            // Without an assembly, an empty dictionary is used, so ComponentAssemblies is not null
            // after Initialize.
            this.ComponentAssemblies = this.BoardContext.Assembly != null ? MultiregionHelper.CollectComponentAssemblies(this.BoardContext.Assembly) : new Dictionary<string, Component2>();
        }
    }
}
