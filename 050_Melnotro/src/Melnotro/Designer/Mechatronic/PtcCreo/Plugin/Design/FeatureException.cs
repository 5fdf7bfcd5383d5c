/*
 * An exception for a feature the plugin cannot handle, carrying the feature's model item id and
 * name in its message.
 */
using System;
using CreoApp.CreoHost;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    class FeatureException : Exception
    {
        public FeatureException(ProFeature feature) : base($"Unsupported feature is detected. Feature id is {feature.ModelItemId}, name is {feature.ModelItemName}")
        {
        }
    }
}
