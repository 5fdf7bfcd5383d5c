/*
 * Fits picture rectangles to the bitmap's width-to-height ratio, but only while the picture's
 * MaintainAspectRatio flag is set. MaintainAspectRatio corrects the item's own Rect in place and
 * keeps its top-left corner. GetRectMaintainAspectRatio returns a corrected copy of a proposed
 * rect that is anchored at a chosen fixed corner, with the corner helpers supplying the anchor
 * point and the signs of the size.
 */
using System;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.ComponentModel.Composition;
using DXP;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using System.Windows;
using Rect = System.Windows.Rect;
using Point = System.Windows.Point;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IPictureService))]
    class PictureService : IPictureService
    {
        public void MaintainAspectRatio(PictureDocumentItem picture)
        {
            if (!picture.MaintainAspectRatio)
            {
                return;
            }

            var frameRatio = (double)picture.Bitmap.Width / picture.Bitmap.Height;
            var itemRatio = picture.Rect.Width / picture.Rect.Height;
            // Exact floating-point equality only; any other ratio recomputes one side.
            if (frameRatio == itemRatio)
            {
                return;
            }

            // The overlong side is cut. With a 200x100 bitmap (ratio 2) in a 300x100 rect,
            // 300/2=150 > 100, so the width becomes 100*2=200. In a 100x100 rect, 100/2=50 is not
            // above 100, so the height becomes 50.
            if (picture.Rect.Width / frameRatio > picture.Rect.Height)
            {
                picture.Rect = new Rect(
                    picture.Rect.TopLeft,
                    new Size((picture.Rect.Height * frameRatio), picture.Rect.Height));
            }
            else
            {
                picture.Rect = new Rect(
                    picture.Rect.TopLeft,
                    new Size(picture.Rect.Width, picture.Rect.Width / frameRatio));
            }
        }

        public Rect GetRectMaintainAspectRatio(
         PictureDocumentItem picture, Rect rect, Corner fixedCorner)
        {
            if (!picture.MaintainAspectRatio)
            {
                return rect;
            }

            // IEEERemainder brings the rotation within ±90 of a multiple of 180; a magnitude of 45
            // or more swaps bitmap width and height. Rotation 90 gives 90 and swaps, while 170
            // gives -10 and does not.
            Size imageSize = Math.Abs(Math.IEEERemainder(picture.Rotation, 180)) < 45 ?
             new Size(
              picture.Bitmap.Width,
              picture.Bitmap.Height) :
             new Size(
              picture.Bitmap.Height,
              picture.Bitmap.Width);

            var frameRatio = imageSize.Width / imageSize.Height;
            var rectRatio = rect.Width / rect.Height;

            if (frameRatio == rectRatio)
            {
                return rect;
            }

            Rect newRect;
            if (rect.Width / frameRatio > rect.Height)
            {
                var width = rect.Height * frameRatio;
                // Rect(Point, Vector) spans from the fixed corner to that corner plus the signed
                // size, so the corner stays put. Fixed BottomRight (100,80) with width 40 and
                // height 20 gives vector (-40,-20) and a rect from (60,60) to (100,80).
                newRect = new Rect(GetFixedCornerPoint(rect, fixedCorner), new Vector(GetCornerWidthMultiplier(fixedCorner) * width, GetCornerHeightMultiplier(fixedCorner) * rect.Height));
            }
            else
            {
                var height = rect.Width / frameRatio;
                newRect = new Rect(GetFixedCornerPoint(rect, fixedCorner), new Vector(GetCornerWidthMultiplier(fixedCorner) * rect.Width, GetCornerHeightMultiplier(fixedCorner) * height));
            }

            return newRect;
        }

        Point GetFixedCornerPoint(Rect rect, Corner corner)
        {
            switch (corner)
            {
                case Corner.TopLeft:
                    return rect.TopLeft;
                case Corner.BottomLeft:
                    return rect.BottomLeft;
                case Corner.TopRight:
                    return rect.TopRight;
                case Corner.BottomRight:
                    return rect.BottomRight;
            }

            // Reached only for values outside the four named corners.
            throw new Exception();
        }

        /// <summary>
        /// Top corners give +1 so the height extends downward from the anchor, and bottom corners
        /// give -1 so it extends upward.
        /// </summary>
        int GetCornerHeightMultiplier(Corner corner)
        {
            switch (corner)
            {
                case Corner.TopLeft:
                case Corner.TopRight:
                    return 1;
                case Corner.BottomLeft:
                case Corner.BottomRight:
                    return -1;
            }

            throw new Exception();
        }

        /// <summary>
        /// Left corners give +1 so the width extends rightward, and right corners give -1 so it
        /// extends leftward.
        /// </summary>
        int GetCornerWidthMultiplier(Corner corner)
        {
            switch (corner)
            {
                case Corner.TopLeft:
                case Corner.BottomLeft:
                    return 1;
                case Corner.BottomRight:
                case Corner.TopRight:
                    return -1;
            }

            throw new Exception();
        }
    }
}
