/*
 * Casts the drawing rectangle from Rect to IRect before the preview image draws; the UInt32 device
 * context passes through unchanged.
 */
using Melnotro.Framework;
using System;

namespace DXP
{
  public static class IPreviewImageHelper
  {
    public static void DrawLargeImageProportional(this IPreviewImage previewimageIntf, UInt32 argDC, Rect argRect)
    {
      IRect argRectIRect = ((IRect) argRect);
      previewimageIntf.DrawLargeImageProportional(argDC,argRectIRect);
    }
  }
}
