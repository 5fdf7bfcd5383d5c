/*
 * Three change-indication items that an animation drives through Update with a numeric parameter.
 * The component item recolors a preview component through one reused display modification and
 * fades it by setting translucency from the parameter; disposing it removes the component from its
 * direct owner. The two extrude items ask a BlinkController whether the parameter means visible
 * and switch the feature color between the material color and a fixed default, under the same
 * color attribute name. Every Update here returns false.
 */
using System;
using System.Linq;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mcad.NXAddIn.Services;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core;
using NXOpen;
using NXOpen.Assemblies;
using NXOpen.Features;

namespace Melnotro.Designer.Mcad.NXAddIn.Design
{
    public class BlinkedIndicationComponent : IChangeIndicationItem
    {
        private readonly Component previewComponent;

        /// <summary>
        /// Created once in the constructor with the new color already set, so each Update changes
        /// only the translucency and applies the modification again.
        /// </summary>
        private readonly DisplayModification display;

        public BlinkedIndicationComponent(Component previewComponent)
        {
            this.previewComponent = previewComponent;

            display = GetDisplay();
        }

        private DisplayModification GetDisplay()
        {
            DisplayModification display = Session.GetSession().DisplayManager.NewDisplayModification();

            display.NewColor = NxColorUtils.ConvertIntToNXColorIndex(0xFF00FFu);

            return display;
        }

        public void Dispose()
        {
            previewComponent.DirectOwner.RemoveComponent(previewComponent);
        }

        public bool Update(double animationParameter)
        {
            // Scaled by 100 and rounded by Convert.ToInt32, so a parameter of 0.25 gives a
            // translucency of 25.
            display.NewTranslucency = Convert.ToInt32(animationParameter * 100);

            display.Apply(new DisplayableObject[] { previewComponent });

            return false;
        }

    }

    public class BlinkedIndicationExtrude : IChangeIndicationItem
    {

        private const uint DefaultPreviewColor = 0x808080;

        private readonly Feature indicationExtrude;

        private readonly SketchFeature sketch;

        private readonly IndicationMaterial material;

        private readonly BlinkController blinkController;
            
        public BlinkedIndicationExtrude(Feature indicationExtrude, IndicationMaterial material)
        {
            this.indicationExtrude = indicationExtrude;

            // The extrude's first sketch parent is kept so Dispose can delete it too; First throws
            // if the feature has no sketch parent.
            sketch = indicationExtrude.GetParents().OfType<SketchFeature>().First();

            this.material = material;

            blinkController = new BlinkController();
        }

        public void Dispose()
        {            
            // Each delete has its own try block, so an NXException on the extrude still lets the
            // sketch be deleted.
            try
            {
                indicationExtrude.Delete();
            }
            catch (NXException)
            {
                // ignore, feature is already deleted
            }
            try
            {
                sketch.Delete();
            }
            catch (NXException)
            {
                // ignore, feature is already deleted
            }
        }

        public bool Update(double animationParameter)
        {
            bool visible = blinkController.GetVisiblity(animationParameter);

            UpdateVisibility(visible);

            return false;
        }

        private void UpdateVisibility(bool visible)
        {
            // Blinking switches the color rather than hiding the body, alternating between the
            // material color and the default color.
            indicationExtrude.SetFeatureColor("MelnotroNXPreviewIndicationColor", visible ? material.Color : DefaultPreviewColor);
        }

    }

    internal class BlinkedIndicationItem : IChangeIndicationItem
    {
        private const uint DefaultPreviewColor = 0x808080;

        private readonly BlinkController blinkController = new BlinkController();

        private readonly IndicationMaterial material;

        private readonly Feature indicationExtrude;

        public BlinkedIndicationItem
        (
            Feature indicationExtrude,
            IndicationMaterial material
        )
        {
            this.material = material;
            this.indicationExtrude = indicationExtrude;
            // The material color is applied and then set again by the visible state, so the item
            // starts out shown in the material color.
            UpdateMaterial();
            UpdateVisibility(true);
        }

        public void Dispose()
        {
        }

        public bool Update(double animationParameter)
        {
            bool fillVisible = blinkController.GetVisiblity(animationParameter);
            UpdateVisibility(fillVisible);
            return false;
        }

        private void UpdateMaterial() => indicationExtrude.SetFeatureColor("MelnotroNXPreviewIndicationColor", material.Color);

        void UpdateVisibility(bool visible) => indicationExtrude.SetFeatureColor("MelnotroNXPreviewIndicationColor", visible ? material.Color : DefaultPreviewColor);
    }
}
