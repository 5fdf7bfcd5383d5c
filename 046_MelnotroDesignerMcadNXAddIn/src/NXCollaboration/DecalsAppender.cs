/*
 * Refreshes decal images on the rigid regions of an NX assembly, using services supplied through
 * MEF. UpdateDecalsForRigidRegions keeps only the rigid regions and calls UpdateDecals for each
 * one. UpdateDecals builds a DecalImageMaker from the changes, the converter, and the board and
 * region parts, then runs it with the region's matching board data.
 */
using Melnotro.Designer.Mcad.NXAddIn.Proxies;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Changes;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;

namespace Melnotro.Designer.Mcad.NXAddIn.NXCollaboration
{
    /// <summary>
    /// Exported to MEF so the container can build it with the four services taken by the
    /// constructor.
    /// </summary>
    [Export]
    public class DecalsAppender
    {
        private readonly IErrorHandlingService errorHandlingService;
        private readonly MelnotroToNXShapeConverter shapeConverter;
        private readonly IBoardGeometryService boardGeometryService;
        private readonly TransformService transformService;

        [ImportingConstructor]
        public DecalsAppender(IErrorHandlingService errorHandlingService
                            , MelnotroToNXShapeConverter shapeConverter
                            , IBoardGeometryService boardGeometryService
                            , TransformService transformService)
        {
            this.errorHandlingService = errorHandlingService;
            this.shapeConverter = shapeConverter;
            this.boardGeometryService = boardGeometryService;
            this.transformService = transformService;
        }

        public void UpdateDecalsForRigidRegions(ProjectData project, IDesignData boardData, IList<DesignChangeItemsViewModel> changes, AssemblyProxy assemblyProxy, bool isCopperBuildAllowed, bool forceUpdate = false)
        {
            // Regions of any other proxy type are skipped, and an assembly with no rigid regions
            // does nothing.
            foreach (var rigidRegion in assemblyProxy.GetRegions().OfType<RigidRegionProxy>())
            {
                UpdateDecals(project, boardData, changes, rigidRegion, isCopperBuildAllowed, forceUpdate);
            }
        }




        public void UpdateDecals(ProjectData project, IDesignData boardData, IList<DesignChangeItemsViewModel> changes, RigidRegionProxy boardPart, bool isCopperBuildAllowed, bool forceUpdate = false)
        {
            // A new maker is built on every call, and each one gets the same changes list.
            DecalImageMaker decalImageMaker = new DecalImageMaker(changes, shapeConverter, boardPart.BoardProxy.Part, boardPart.Part, errorHandlingService);
            // The region's design data is found by indexing BoardRegions with the proxy's region
            // name, so the two names must match.
            decalImageMaker.ProcessDecalImages(project,boardData, boardGeometryService, transformService, isCopperBuildAllowed, forceUpdate, boardData.BoardRegions[boardPart.RegionName]);
        }


    }
}
