/*
 * Makes a part's indication extrude blink. Each Update call asks a BlinkController whether the
 * extrude should show at the given animation parameter. The extrude is then switched between the
 * material's own transparency and a transparency of 1, keeping the material color. The part is
 * regenerated only when the transparency really changes.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core;
using CreoApp.CreoHost;
using System;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
	/// <summary>
	/// Implementation of IChangeIndicationItem for the BlinkedIndicationService.
	/// Enables and disables visibility of the indication extrude feature.
	/// </summary>
	class BlinkedIndicationItem : IChangeIndicationItem, IDisposable
	{
		private readonly IndicationMaterial material;

		private readonly ProFeature indicationExtrude;
		private readonly ProPart part;
		private readonly BlinkController blinkController = new BlinkController();
		/// <summary>
		/// The material is applied first. Then the item starts in the visible state.
		/// </summary>
		public BlinkedIndicationItem(ProPart part, ProFeature indicationExtrude, IndicationMaterial material)
		{			
			this.material = material;
			this.indicationExtrude = indicationExtrude;
			this.part = part;

			UpdateMaterial();
			UpdateVisibility(true);
		}

		#region IDisposable Support
		public void Dispose()
		{			
		}
		#endregion

		public bool Update(double animationParameter)
		{
			// Visibility comes only from the blink controller; this item keeps no blink state of
			// its own.
			bool visible = blinkController.GetVisiblity(animationParameter);
			UpdateVisibility(visible);

			// Returns false on every call.
			return false;
		}

		#region Indication item update functions
		private void UpdateMaterial()
        {
			indicationExtrude.SetFeatureAppearance(new ProColor(material.Color), material.Transparency);
		}

		private void UpdateVisibility(bool visible)
		{
			// The appearance is read before and after the change so the regeneration below can be
			// skipped when nothing changed.
			var extrudeAppearanceProps = indicationExtrude.GetFeatureAppearance();

			if (visible)
			{
				indicationExtrude.SetFeatureAppearance(
					new ProColor(material.Color), material.Transparency);
			}
			else
			{
				indicationExtrude.SetFeatureAppearance(
					new ProColor(material.Color), 1);
			}

			var extrudeAppearanceAfter = indicationExtrude.GetFeatureAppearance();

			// Regeneration is skipped when the part is null or the change is within
			// MathUtilities.Epsilon. For example, two visible frames in a row both give
			// material.Transparency, so the second frame does not rebuild the part.
			if (part != null && Math.Abs(extrudeAppearanceProps.Transparency - extrudeAppearanceAfter.Transparency) > MathUtilities.Epsilon)
			{
				part.Regenerate();
			}
		}
		#endregion
	}
}
