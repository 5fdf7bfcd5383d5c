/*
 * Declares, by signature only, an object that holds a set of designated holes and cutouts. It can
 * report them, and it queues move, add, remove and property edits that ProcessChanges applies to a
 * model document. It can also suppress, unsuppress or delete its feature and reposition a
 * component's holes from an old to a new 2D transform. A factory interface checks whether a
 * feature is supported before creating such an object from a model document and that feature.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using SolidWorks.Interop.sldworks;
using System.Collections.Generic;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    public interface ISwHolesObject
    {
        IEnumerable<string> Designators { get; }

        void DesignateEntities(HashSet<string> designators);

        bool IsContains(string designator);

        IEnumerable<BoardHole> RetrieveHoles();

        IEnumerable<BoardCutout> RetrieveCutouts();

        void EnqueueMoving(BoardHole hole);

        void EnqueueAdding(BoardHole hole);

        void EnqueueAdding(BoardCutout cutout);

        void EnqueueRemoving(BoardObjectUnique hole);

        void EnqueuePropertyChanged(BoardHole hole, string uniqueID);

        void ProcessChanges(ModelDoc2 modelDoc);

        void ExecuteSuppress();

        void ExecuteUnSuppress();

        void DeleteFeature();

        bool IsContainsComponentHoles(string componentDesignator);

        void UpdateComponentHolesPositions(
            string Designator,
            ModelDoc2 assembly,
            string selectionPath,
            SwComponent2DTransform oldTransform2d,
            SwComponent2DTransform newTransform2d
         );
    }

    interface ISwHolesObjectFactory
    {
        bool IsSupported(Feature feature);

        ISwHolesObject Create(ModelDoc2 modelDoc, Feature feature);
    }
}
