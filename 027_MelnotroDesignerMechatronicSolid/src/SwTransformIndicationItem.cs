/*
 * Animates a temporary indication body on the outline part from an old transform towards a new
 * one. The constructor places the body at the old transform, colours it and draws the first frame.
 * Each Update call asks the transform controller for the transform at an animation parameter,
 * swaps in a transformed copy and reports whether the controller has finished. Dispose hides and
 * releases whichever body is current.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core;
using SolidWorks.Interop.sldworks;
using System.Drawing;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    internal class SwTransformIndicationItem : IChangeIndicationItem
    {
        SwTransformController transformController;
        IndicationMaterial material;

        Body2 indicationBody;
        /// <summary>
        /// The transform already applied to indicationBody, which Update undoes before applying the
        /// next one.
        /// </summary>
        MathTransform currentTransform;
        PartDoc outlinePart;

        public SwTransformIndicationItem(Body2 indicationBody, PartDoc outlinePart,
            MathTransform oldTransform, MathTransform newTransform, IndicationMaterial material)
        {
            this.material = material;

            this.currentTransform = oldTransform;

            this.indicationBody = indicationBody;
            this.outlinePart = outlinePart;

            this.transformController = new SwTransformController(oldTransform, newTransform);
            // This keeps the body's placement in step with currentTransform.
            indicationBody.ApplyTransform(oldTransform);

            UpdateMaterial();

            Update(0);
        }

        public void Dispose()
        {
            indicationBody.Hide(this.outlinePart);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(indicationBody);
        }

        public bool Update(double animationParameter)
        {
            if (indicationBody == null) return true;

            // Obtain the updated position
            bool finished = false;
            MathTransform newTransform = transformController?.GetTransform(animationParameter, out finished);

            // Determine the position to apply to the current body by applying the difference between the newTransform
            // with the currentTransform
            Body2 body = indicationBody;
            // Applying the inverse of the current transform and then the new one moves the body
            // from its old placement straight to the new one, so successive frames do not build
            // up.
            MathTransform difference = (MathTransform)currentTransform.Inverse();
            // The copy is moved and displayed while the original is kept until it is hidden and
            // released below.
            Body2 updatedBody = (Body2)body.Copy();

            updatedBody.ApplyTransform(difference);
            updatedBody.ApplyTransform(newTransform);

            // Update the body
            updatedBody.Display3(outlinePart, 0, 0);

            this.indicationBody = updatedBody;
            this.currentTransform = newTransform;

            // Reapplied because the copy has become the indication body.
            UpdateMaterial();

            // Hide the existing body
            body.Hide(this.outlinePart);
            System.Runtime.InteropServices.Marshal.ReleaseComObject(body);

            return finished;
        }

        private void UpdateMaterial()
        {
            Color color = SwMaterialUtil.GetColorFromRGB(material.Color);
            // The colour comes from the material's RGB value and the transparency from the
            // material.
            var properties = SwMaterialUtil.MaterialPropertyValuesToArray(color.R, color.G, color.B, 1, 1, 0.01, 0.01, material.Transparency, 0);

            this.indicationBody.MaterialPropertyValues = properties;
        }
    }
}
