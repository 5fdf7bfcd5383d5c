/*
 * Shows a SolidWorks body as a blinking change indicator over an outline part. The constructor
 * applies the given transform to the body, colors it and displays it. Each Update call asks a
 * BlinkController whether the body should be visible at that animation parameter, then displays or
 * hides it. Dispose hides the body and releases its COM reference, so no other call should follow
 * it.
 */
using Melnotro.Designer.Mechatronic.Core;
using SolidWorks.Interop.sldworks;
using System.Drawing;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    internal class SwBlinkedIndicationItem : IChangeIndicationItem
    {
        private Body2 indicationBody;
        private PartDoc outlinePart;
        private IndicationMaterial material;
        private BlinkController blinkController = new BlinkController();

        public SwBlinkedIndicationItem(Body2 indicationBody, PartDoc outlinePart, MathTransform oldTransform, IndicationMaterial material)
        {
            this.outlinePart = outlinePart;
            this.material = material;
            this.indicationBody = indicationBody;
            // The transform is applied before the first display, so the body is never shown
            // untransformed.
            indicationBody.ApplyTransform(oldTransform);
            UpdateMaterial();
            UpdateVisibility(true);
        }

        public void Dispose()
        {
            indicationBody.Hide(outlinePart);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(indicationBody);
        }

        public bool Update(double animationParameter)
        {
            bool visbiltiy = blinkController.GetVisiblity(animationParameter);
            UpdateVisibility(visbiltiy);
            return false;  // animation is always in progress
        }

        private void UpdateMaterial()
        {
            Color rgb = SwMaterialUtil.GetColorFromRGB(material.Color);
            // Only the RGB channels and Transparency come from the material; the other values are
            // fixed for every indicator.
            double[] swMaterial = SwMaterialUtil.MaterialPropertyValuesToArray(rgb.R, rgb.G, rgb.B, 1, 1, 0.01, 0.01, material.Transparency, 0);
            indicationBody.MaterialPropertyValues = swMaterial;
        }

        private void UpdateVisibility(bool visible)
        {
            if (visible)
            {
                indicationBody.Display3(outlinePart, 0, 0);
            }
            else
            {
                indicationBody.Hide(outlinePart);
            }
        }
    }
}
