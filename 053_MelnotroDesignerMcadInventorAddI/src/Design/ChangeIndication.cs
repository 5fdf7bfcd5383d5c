/*
 * Shows a change by blinking: each item asks a BlinkController for a visibility flag for the
 * current animation parameter on every Update and applies it. BlinkedIndicationComponent drives a
 * preview ComponentOccurrence directly, making it transparent and recoloring it at construction
 * and deleting it on Dispose. BlinkedIndicationItem hands the flag to a caller-supplied callback
 * and has nothing to release.
 */
using Melnotro.Designer.Mcad.InventorAddIn.Extensions;
using Inventor;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core;
using Melnotro.Designer.Mechatronic.Core.Utils;
using System;

namespace Melnotro.Designer.Mcad.InventorAddIn.Design
{
  public class BlinkedIndicationComponent : IChangeIndicationItem
  {
    private readonly ComponentOccurrence previewComponent;
    private readonly BlinkController blinkController;

    public BlinkedIndicationComponent(ComponentOccurrence previewComponent)
    {
      this.previewComponent = previewComponent;
      previewComponent.Transparent = true;
      previewComponent.SetColor(ColorUtils.GetColorFromRgb(0xff00ff), "previewColor");
      blinkController = new BlinkController();
    }

    public void Dispose()
    {
      previewComponent.Delete();
    }

    /// <summary>
    /// Returns false on every call, whatever the parameter.
    /// </summary>
    public bool Update(double animationParameter)
    {
      previewComponent.Visible = blinkController.GetVisiblity(animationParameter);
      return false;
    }
  }

  internal class BlinkedIndicationItem : IChangeIndicationItem
  {
    private readonly Action<bool> update;
    private readonly BlinkController blinkController = new BlinkController();

    /// <summary>
    /// The callback is invoked with true inside the constructor, so it must be non-null and usable
    /// before construction finishes.
    /// </summary>
    public BlinkedIndicationItem(Action<bool> update)
    {
      this.update = update;
      UpdateMaterial();
      UpdateVisibility(true);
    }

    public void Dispose()
    {
    }

    public bool Update(double animationParameter)
    {
      var isVisible = blinkController.GetVisiblity(animationParameter);
      UpdateVisibility(isVisible);
      return false;
    }

    private void UpdateMaterial()
    {
    }

    private void UpdateVisibility(bool visible)
    {
      update(visible);
    }
  }
}
