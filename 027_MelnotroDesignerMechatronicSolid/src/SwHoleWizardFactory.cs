/*
 * Recognises hole-wizard features by their type name and builds an SwHoleWizard over the model and
 * feature through the ISwHolesObjectFactory interface.
 */
using SolidWorks.Interop.sldworks;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    public class SwHoleWizardFactory : ISwHolesObjectFactory
    {
        public string FeatureName => "HoleWzd";

        public bool IsSupported(Feature feature)
        {
            // Exact string comparison, so a type name differing even in case is not supported.
            return feature.GetTypeName2() == FeatureName;
        }

        public ISwHolesObject Create(ModelDoc2 modelDoc, Feature feature)
        {
            return new SwHoleWizard(modelDoc, feature);
        }
    }
}
