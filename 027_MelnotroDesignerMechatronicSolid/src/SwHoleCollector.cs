using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using SolidWorks.Interop.sldworks;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    /// <summary>
    /// The hole and cutout features of the board part, each an ISwHolesObject: hole-wizard features (round holes and
    /// slots of one size each) and sketch-based cuts (other holes and cutouts). No part held the class; written from
    /// its callers (SwFromPcbImporter, SwHoleWizard, SwSketchBasedHoles). Changes are queued on the feature that holds
    /// (or fits) each hole, then each touched feature processes its queue.
    /// </summary>
    public class SwHoleCollector
    {
        private static readonly ISwHolesObjectFactory[] Factories = { new SwHoleWizardFactory() };

        private readonly SwBoardContext _boardContext;
        private List<ISwHolesObject> _holesObjects;

        public SwHoleCollector(SwBoardContext boardContext)
        {
            _boardContext = boardContext;
        }

        private ModelDoc2 BoardPart => (ModelDoc2)_boardContext.BoardOutlinePart;

        /// <summary>The board part's hole features, read on first use; entities without a designator get one.</summary>
        public IReadOnlyList<ISwHolesObject> HolesObjects => _holesObjects ?? (_holesObjects = Collect());

        private List<ISwHolesObject> Collect()
        {
            var result = new List<ISwHolesObject>();
            var part = BoardPart;
            if (part == null)
                return result;

            var attributes = SwHostingService.RegisteredAttributes;
            foreach (var feature in SwDocFeatures.GetDocumentFeatures(part))
            {
                var factory = Factories.FirstOrDefault(f => f.IsSupported(feature));
                if (factory != null)
                {
                    result.Add(factory.Create(part, feature));
                    continue;
                }

                var isHoleCut = SwDocFeatures.GetSpecificAttribute(feature, a => a.GetDefinition() == attributes.HoleExtrudedCutFeatureAttributeDef.UnsafeObject) != null;
                var isCutoutCut = SwDocFeatures.GetSpecificAttribute(feature, a => a.GetDefinition() == attributes.CutoutExtrudedCutFeatureAttributeDef.UnsafeObject) != null;
                if (isHoleCut || isCutoutCut)
                {
                    var profile = SwDocFeatures.GetSubFeatures(feature).FirstOrDefault(f => f.GetTypeName2() == SwDocFeatures.FeatureTypeString_Sketch);
                    if (profile != null)
                        result.Add(new SwSketchBasedHoles(profile, feature, part));
                }
                else if (SwDocFeatures.IsMultiRegionBoardCutoutSketchFeature(feature))
                {
                    // A multi-region cutout sketch left without its cut (top-level, not absorbed by one).
                    result.Add(new SwSketchBasedHoles(feature, null, part));
                }
            }

            var designators = new HashSet<string>(result.SelectMany(o => o.Designators));
            foreach (var holesObject in result)
            {
                holesObject.DesignateEntities(designators);
            }

            return result;
        }

        /// <summary>
        /// A designator no hole of the part has yet, for a hole that belongs to no component ("Free-" holes):
        /// "Free-H1", "Free-S1" (slots), "Free-C1" (rectangular and other cutouts), numbered from 1.
        /// </summary>
        public static string MakeNewDesignator(HoleType holeType, ICollection<string> designators)
        {
            string prefix;
            switch (holeType)
            {
                case HoleType.Circle:
                    prefix = "Free-H";
                    break;
                case HoleType.Slot:
                    prefix = "Free-S";
                    break;
                default:
                    prefix = "Free-C";
                    break;
            }

            for (int i = 1; ; i++)
            {
                var designator = prefix + i;
                if (!designators.Contains(designator))
                    return designator;
            }
        }

        /// <summary>Suppresses (or restores) every hole feature, e.g. while the board is bent.</summary>
        public void ExecuteSupress(bool suppress)
        {
            foreach (var holesObject in HolesObjects)
            {
                if (suppress)
                    holesObject.ExecuteSuppress();
                else
                    holesObject.ExecuteUnSuppress();
            }
        }

        /// <summary>
        /// Forgets the collected features: with boardPartRebuilt, the part's hole features are taken as gone (the
        /// board part was made again) and every hole will be added anew; otherwise they are read again on next use.
        /// </summary>
        public void Reset(bool boardPartRebuilt)
        {
            _holesObjects = boardPartRebuilt ? new List<ISwHolesObject>() : null;
        }

        private static bool IsHoleOrCutout(DesignChangeItem item) =>
            item.ObjectType == DataChangeObjectType.BoardHole || item.ObjectType == DataChangeObjectType.BoardCutout;

        private ISwHolesObject Owner(BoardObject boardObject, string designator)
        {
            var key = (boardObject as BoardObjectUnique)?.UniqueKey;
            return HolesObjects.FirstOrDefault(o => (key != null && o.IsContains(key)) || o.IsContains(designator));
        }

        public void RemoveHolesAndCutouts(IEnumerable<DesignChangeItem> removedObjects)
        {
            var touched = new HashSet<ISwHolesObject>();
            foreach (var item in removedObjects.Where(IsHoleOrCutout))
            {
                var owner = Owner(item.BoardObject, item.ObjectDesignator);
                if (owner == null || !(item.BoardObject is BoardObjectUnique unique))
                    continue;
                owner.EnqueueRemoving(unique);
                touched.Add(owner);
            }

            Process(touched);
        }

        public void AddAndUpdateHolesAndCutoutsInternal(IEnumerable<DesignChangeItem> relocatedObjects, IEnumerable<DesignChangeItem> addedObjects,
            IEnumerable<DesignChangeItem> propertiesChanged)
        {
            var touched = new HashSet<ISwHolesObject>();

            foreach (var item in relocatedObjects.Where(IsHoleOrCutout))
            {
                var owner = Owner(item.BoardObject, item.ObjectDesignator);
                if (owner != null && item.BoardObject is BoardHole hole)
                {
                    owner.EnqueueMoving(hole);
                    touched.Add(owner);
                }
            }

            foreach (var item in propertiesChanged.Where(IsHoleOrCutout))
            {
                var owner = Owner(item.BoardObject, item.ObjectDesignator);
                if (owner != null && item.BoardObject is BoardHole hole)
                {
                    owner.EnqueuePropertyChanged(hole, hole.UniqueID);
                    touched.Add(owner);
                }
            }

            foreach (var item in addedObjects.Where(IsHoleOrCutout))
            {
                if (item.BoardObject is BoardHole hole)
                {
                    var target = FitHoleWizard(hole) ?? DefaultSketchHoles();
                    target.EnqueueAdding(hole);
                    touched.Add(target);
                }
                else if (item.BoardObject is BoardCutout cutout)
                {
                    var target = DefaultSketchHoles();
                    target.EnqueueAdding(cutout);
                    touched.Add(target);
                }
            }

            Process(touched);
        }

        /// <summary>The hole-wizard feature a round hole or slot fits (same size), a new one when none does; null for other holes.</summary>
        private ISwHolesObject FitHoleWizard(BoardHole hole)
        {
            if (hole.HoleType != HoleType.Circle && hole.HoleType != HoleType.Slot)
                return null;

            var wizard = HolesObjects.OfType<SwHoleWizard>().FirstOrDefault(w => w.IsFit(hole));
            if (wizard == null)
            {
                wizard = new SwHoleWizard(BoardPart, hole);
                Objects.Add(wizard);
            }
            return wizard;
        }

        /// <summary>The sketch-based cut that holds component slots and rectangular pads by default, a new one when there is none.</summary>
        private SwSketchBasedHoles DefaultSketchHoles()
        {
            var sketchHoles = HolesObjects.OfType<SwSketchBasedHoles>().FirstOrDefault(s => s.DeafultForComponentsSlotAndRectPads && !s.IsMultiRegionBoardCutout)
                ?? HolesObjects.OfType<SwSketchBasedHoles>().FirstOrDefault(s => !s.IsMultiRegionBoardCutout);
            if (sketchHoles == null)
            {
                sketchHoles = new SwSketchBasedHoles(BoardPart);
                Objects.Add(sketchHoles);
            }
            return sketchHoles;
        }

        private List<ISwHolesObject> Objects
        {
            get
            {
                var _ = HolesObjects;
                return _holesObjects;
            }
        }

        private void Process(IEnumerable<ISwHolesObject> touched)
        {
            foreach (var holesObject in touched)
            {
                holesObject.ProcessChanges(BoardPart);
            }
        }
    }
}
