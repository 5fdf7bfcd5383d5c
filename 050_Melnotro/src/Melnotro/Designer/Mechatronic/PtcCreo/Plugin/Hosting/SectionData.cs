/*
 * Wraps a Creo sketch section and snapshots its entities, dimensions and constraints into
 * dictionaries keyed by ID. Both constructors set the section first and then call Initialize,
 * which fills the dictionaries once. Entities, dimensions or constraints added to or removed from
 * the section later are not reflected in the dictionaries. IsConstructionEntity and IsFacingUp
 * query the live section instead.
 */
using System.Collections.Generic;
using static CreoApp.CreoHost.MechatronicAddin;
using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting
{
    public class SectionData
    {
        private ProSection section;
        private Dictionary<int, ProEntity2D> entities = new Dictionary<int, ProEntity2D>();
        private Dictionary<int, ProSectionDimension> dimensions = new Dictionary<int, ProSectionDimension>();
        private Dictionary<int, ProSectionConstraint> constraints = new Dictionary<int, ProSectionConstraint>();

        public SectionData(ProFeature sketcherFeature)
        {
            section = SketchedCurveFactory.GetSection(sketcherFeature);
            Initialize();
        }

        public SectionData(ProSection sketcherSection)
        {
            section = sketcherSection;
            Initialize();
        }

        /// <summary>
        /// Dictionary.Add throws if the section reports the same ID twice within one collection.
        /// </summary>
        private void Initialize()
        {
            foreach (int curveEntityId in section.GetEntitiesList())
            {
                entities.Add(curveEntityId, section.GetEntity(curveEntityId));
            }

            foreach (ProSectionDimension curveDimension in ProSectionDimension.GetSectionDimensions(section))
            {
                dimensions.Add(curveDimension.DimensionId, curveDimension);
            }

            foreach (int constraintId in section.GetConstraintsList())
            {
                constraints.Add(constraintId, ProSectionConstraint.Create(section, constraintId));
            }
        }


        public ProSection Section
        {
            get { return section; }
        }

        public Dictionary<int, ProEntity2D> Entities
        {
            get { return entities; }
        }

        public Dictionary<int, ProSectionDimension> Dimensions
        {
            get { return dimensions; }
        }

        public Dictionary<int, ProSectionConstraint> Constraints
        {
            get { return constraints; }
        }

        /// <summary>
        /// This asks the section directly and does not depend on the Entities snapshot.
        /// </summary>
        public bool IsConstructionEntity(int id)
        {
            return section.EntityIsConstruction(id);
        }

        public bool IsFacingUp
        {
            // It reads element 10 of the Location array, so the array must have at least 11 items.
            // A Location that is not a double[] yields false.
            get { return section.Location is double[] ? ((double[])section.Location)[10] > 0 : false; }
        }
    }
}
