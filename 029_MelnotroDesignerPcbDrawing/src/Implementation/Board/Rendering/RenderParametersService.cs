/*
 * Draws text for board components (designators, comments and other parameter values) onto a
 * DrawingContextWrapper. RenderComponentParameter is the entry point: it routes an insertion by
 * its location to a stored assembly-drawing or silkscreen position, to a manual transform, or to
 * RenderComponentText. RenderComponentText picks a bounding box by geometry source and turns it
 * for tall parts. It may binary-search a font size that fits the box, then stacks translate,
 * rotate and scale transforms so the text reads upright, and pops them all after drawing. All text
 * measurement goes through the imported caching service.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using System.ComponentModel.Composition;
using System.Linq;
using System.Collections.Generic;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;

namespace Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering
{
    /// <summary>
    /// Exported through MEF, so the two [Import] fields below are filled by composition before any
    /// render method runs.
    /// </summary>
    [Export]
    internal class RenderParametersService
    {
        /// <summary>
        /// Gap kept between the box's top or bottom edge and text placed above or below it, in the
        /// same units as the bounding box.
        /// </summary>
        private const double TextVertOffset = 0.01;
        /// <summary>
        /// Gap kept between the box's left or right edge and text placed beside it. The TopLeft and
        /// BottomLeft cases use only half of it.
        /// </summary>
        private const double TextHorzOffset = 0.01;

        /// <summary>
        /// Used only by RenderBoardComponentDesignator, to turn a stored designator height into a
        /// point size.
        /// </summary>
        [Import]
        private IMeasurementUnitsService measurementUnitsService;

        /// <summary>
        /// Source of every text measurement here, through GetTextSize, and of the formatted text
        /// that gives the baseline shift in RenderBoardComponentDesignator.
        /// </summary>
        [Import]
        private ITextCachingService textCachingService;

        /// <summary>
        /// Finds the largest font size between minFontSize and maxFontSize at which the caption
        /// fits inside bodyBounds, and returns a centered point for that size. Only the width and
        /// height of bodyBounds are used, so the point is relative to the box's own corner rather
        /// than its Left/Top. The point's y is the vertical middle plus the text height, e.g. box
        /// height 4 and text height 1 give (4-1)/2+1 = 2.5.
        /// </summary>
        private void GetCenterFitPointAndSize(string caption, Rect bodyBounds, FontStyle fontStyle, double minFontSize, double maxFontSize, out Point location, out double fontSize)
        {
            // Preset so both early and normal exits return at least the minimum size.
            fontSize = minFontSize;

            // Works on a clone so that changing Size during the search leaves the caller's style
            // untouched.
            var effectiveFont = fontStyle.Clone();
            effectiveFont.Size = minFontSize;
            var bodySize = bodyBounds;
            var minTextSize = GetTextSize(caption, effectiveFont).ToWindowsSize();
            // If even the smallest size overflows, there is no range to search. The minimum is
            // used and the text is centered, so it spills past the box equally on both sides (the
            // offsets can be negative).
            if (minTextSize.Width > bodySize.Width || minTextSize.Height > bodySize.Height)
            {
                // Default to the minimum font centered on the bounds
                location = new Point((bodySize.Width - minTextSize.Width) / 2, (bodySize.Height - minTextSize.Height) / 2 + minTextSize.Height);
                return;
            }

            // The search starts halfway between the minimum and maximum sizes.
            double currentFontSize = minFontSize + (maxFontSize - minFontSize) / 2;
            // The search keeps biggest as the smallest size known not to fit and smallest as the
            // largest size known to fit; the result is always the last size that fit.
            double biggest = maxFontSize;
            double smallest = minFontSize;
            // At least six halving steps are run.
            int iterations = Math.Max(6, (int)Math.Round(Math.Log(2, maxFontSize), 0) + 1);

            // A search happens only when the range is non-empty. If max is equal to or below min,
            // the minimum is used as is.
            if (maxFontSize != minFontSize && maxFontSize > minFontSize)
            {
                // Trace with min 6 and max 20: try 13. If it fits, smallest=13 and the next try is
                // 16.5; if 16.5 overflows, biggest=16.5 and the next try is 14.75, and so on.
                for (int i = 1; i <= iterations; i++)
                {
                    // Get the size at the current font size, and see if it fits or not
                    effectiveFont.Size = currentFontSize;
                    minTextSize = GetTextSize(caption, effectiveFont).ToWindowsSize();
                    if (minTextSize.Width > bodySize.Width || minTextSize.Height > bodySize.Height)
                    {
                        // Didn't fit.  Cut the font size in half and try again
                        biggest = currentFontSize;
                        currentFontSize = (currentFontSize + smallest) / 2;
                    }
                    else
                    {
                        // It fit.  Bump it up and try again.
                        smallest = currentFontSize;
                        currentFontSize = (currentFontSize + biggest) / 2;
                    }
                }
            }
            else
            {
                smallest = minFontSize;
            }

            // The text is measured again at the chosen size because the last value measured in the
            // loop may be a size that did not fit.
            fontSize = smallest;
            effectiveFont.Size = smallest;
            minTextSize = GetTextSize(caption, effectiveFont).ToWindowsSize();
            location = new Point((bodySize.Width - minTextSize.Width) / 2, (bodySize.Height - minTextSize.Height) / 2 + minTextSize.Height);
        }

        /// <summary>
        /// Chooses which of the component type's stored boxes to place text against, based on the
        /// geometry source. Default falls through body, then silkscreen, then top copper, taking
        /// the first with non-zero width and height. A specific mode reads only its own box, and a
        /// zero-size result is returned as found. Any mode none of the checks names gets the
        /// zero-size rectangle at the origin.
        /// </summary>
        private Rect GetComponentBoundingBoxForRendering(DrawingComponent component, ComponentDisplaySettings componentDisplaySettings, bool flipViewDirection)
        {
            Rect componentBoundingBox = new Rect();

            bool boundingBoxFound = false;
            // Default and the two body-projection modes try the bodies' box first.
            if (componentDisplaySettings.ComponentGeometrySource == ComponentGeometrySource.BodyProjection
                || componentDisplaySettings.ComponentGeometrySource == ComponentGeometrySource.Default
                || componentDisplaySettings.ComponentGeometrySource == ComponentGeometrySource.BodyProjectionSimple)
            {
                componentBoundingBox = component.ParentComponentType.BodiesBoundingBox;
                // A box with zero width or height counts as not found, so Default goes on to the
                // next source.
                if (componentBoundingBox.Width != 0 && componentBoundingBox.Height != 0)
                {
                    boundingBoxFound = true;
                }
            }

            if (!boundingBoxFound)
            {
                if (componentDisplaySettings.ComponentGeometrySource == ComponentGeometrySource.SilkScreen
                    || componentDisplaySettings.ComponentGeometrySource == ComponentGeometrySource.Default)
                {
                    componentBoundingBox = component.ParentComponentType.SilkscreenBoundingBox;
                    if (componentBoundingBox.Width != 0 && componentBoundingBox.Height != 0)
                    {
                        boundingBoxFound = true;
                    }
                }
            }

            // The assembly-drawing box is read only when that mode is chosen explicitly; Default
            // never uses it.
            if (!boundingBoxFound && componentDisplaySettings.ComponentGeometrySource == ComponentGeometrySource.AssemblyDrawing)
            {
                componentBoundingBox = component.ParentComponentType.AssemblyDrawingBoundingBox;
                if (componentBoundingBox.Width != 0 && componentBoundingBox.Height != 0)
                {
                    boundingBoxFound = true;
                }
            }

            // If the boundingBox hasn't been found yet, or if the Best mode has been selected, look at the TopCopperBoundingBox
            if (!boundingBoxFound)
            {
                if (componentDisplaySettings.ComponentGeometrySource == ComponentGeometrySource.Default
                    || componentDisplaySettings.ComponentGeometrySource == ComponentGeometrySource.BoundingBox)
                {
                    // Top copper is taken without a size check, so this is Default's last
                    // fallback.
                    componentBoundingBox = component.ParentComponentType.TopCopperBoundingBox;
                }
            }
            
            // When the view is flipped, the box is mirrored in Y so that it matches the mirrored
            // drawing transforms pushed later.
            if (flipViewDirection)
            {
                componentBoundingBox = new ScaleTransform(1, -1).TransformBounds(componentBoundingBox);
            }

            return componentBoundingBox;
        }

        private Point GetRectCenterPoint(Rect rect)
        {
            return new Point(rect.Left + (rect.Width / 2), rect.Top + (rect.Height / 2));
        }

        /// <summary>
        /// Measures text with left alignment through the caching service; callers convert the
        /// Vector result with ToWindowsSize to read Width and Height.
        /// </summary>
        public System.Windows.Vector GetTextSize(string text, FontStyle fontStyle)
        {
            return (System.Windows.Vector)this.textCachingService.GetFormattedTextSize(text, fontStyle, HorizontalAlignment.Left);
        }

        /// <summary>
        /// Normalize's an angle between -359.999 and 359.999 to an angle between 0 - 359.999
        /// </summary>
        /// <param name="angle">The angle to normalize</param>
        /// <returns>The normalized ccw angle</returns>
        private double NormalizeAngle(double angle)
        {
            // Normalize into -359 to 359 range
            int numRots = (int)angle / 360;
            // The cast truncates toward zero, so this keeps the sign. For -450, numRots is -1 and
            // this gives -90; for 725.5, numRots is 2 and this gives 5.5.
            double normalizedAngle = angle - (numRots * 360);

            // Negative remainders are moved up one turn: -90 becomes 270. An input of 360 or -360
            // gives 0.
            if (normalizedAngle < 0)
            {
                normalizedAngle = 360 + normalizedAngle;
            }

            return normalizedAngle;
        }

        /// <summary>
        /// Draws text at a named location relative to the component's bounding box, under the
        /// component's translation and rotation. The passed font's Size is overwritten with the
        /// final size, and RenderComponentParameter passes a font it cloned. Pushes 5 transforms,
        /// plus 3 for each of up to three optional steps, and pops the same number before
        /// returning.
        /// </summary>
        public void RenderComponentText(string text, FontStyle font, System.Windows.Media.Color color, Contracts.DesignatorLocation textLocation, DrawingContextWrapper wrapper, DrawingComponent component, bool flipViewDirection, double scale, double minFontSize, double maxFontSize, ComponentDisplaySettings componentDisplaySettings, OrthogonalRotation viewRotation)
        {
            var componentBoundingBox = this.GetComponentBoundingBoxForRendering(component, componentDisplaySettings, flipViewDirection);

            // Parts taller than wide get vertical text, running along the long side.
            var textIsVertical = true && componentBoundingBox.Height > componentBoundingBox.Width;

            var rotatedBoundingBox = componentBoundingBox;

            if (textIsVertical)
            {
                // The rotated box swaps width and height, e.g. a 2×6 box becomes 6×2, so every
                // location below is worked out as if the part were wide.
                rotatedBoundingBox = new Rect(
                    MathService.RotatePoint(
                        componentBoundingBox.TopRight,
                        GetRectCenterPoint(componentBoundingBox),
                        -90
                        ),
                    new Size(componentBoundingBox.Height, componentBoundingBox.Width));
            }

            Point baseline = new Point(0, 0);

            var effectiveTextSize = font.Size;
            // The nominal size is divided by the view scale: size 10 at scale 2 becomes 5.
            effectiveTextSize = effectiveTextSize / scale;

            var effectiveFont = font.Clone();
            effectiveFont.Size = effectiveTextSize;
            // Measured at the scaled size, so the offsets below match the text that will be drawn.
            System.Windows.Size textSize = this.GetTextSize(text, effectiveFont).ToWindowsSize();
            
            // Each point is relative to the rotated box's top-left corner, because the transforms
            // pushed later move the origin there. Side and center cases put y at the box's middle
            // plus the text height, e.g. box height 2 and text height 0.5 give 0.75 + 0.5 = 1.25.
            switch (textLocation)
            {
                case DesignatorLocation.Top:
                    baseline = new Point((rotatedBoundingBox.Width - textSize.Width) / 2, 0);
                    break;

                case DesignatorLocation.Bottom:
                    baseline = new Point((rotatedBoundingBox.Width - textSize.Width) / 2, rotatedBoundingBox.Height + textSize.Height + TextVertOffset);
                    break;

                case DesignatorLocation.Left:
                    baseline = new Point(-textSize.Width - TextHorzOffset, ((rotatedBoundingBox.Height - textSize.Height) / 2) + textSize.Height);
                    break;

                case DesignatorLocation.Right:
                    baseline = new Point(rotatedBoundingBox.Width + TextHorzOffset, ((rotatedBoundingBox.Height - textSize.Height) / 2) + textSize.Height);
                    break;

                case DesignatorLocation.TopLeft:
                    baseline = new Point(-textSize.Width - TextHorzOffset / 2, 0);
                    break;

                case DesignatorLocation.TopRight:
                    baseline = new Point(rotatedBoundingBox.Width + TextHorzOffset, 0);
                    break;

                case DesignatorLocation.BottomLeft:
                    baseline = new Point(-textSize.Width - TextHorzOffset / 2, rotatedBoundingBox.Height + textSize.Height + TextVertOffset);
                    break;

                case DesignatorLocation.BottomRight:
                    baseline = new Point(rotatedBoundingBox.Width + TextHorzOffset, rotatedBoundingBox.Height + textSize.Height + TextVertOffset);
                    break;

                case DesignatorLocation.Center:
                    baseline = new Point((rotatedBoundingBox.Width - textSize.Width) / 2, (rotatedBoundingBox.Height - textSize.Height) / 2 + textSize.Height);
                    break;

                case DesignatorLocation.CenterFit:
                    {
                        // The unscaled font is passed in; only the size limits are divided by
                        // scale, and the search fits the text to the rotated box.
                        this.GetCenterFitPointAndSize(text, rotatedBoundingBox, font, minFontSize / scale, maxFontSize / scale, out Point location, out double fontSize);
                        baseline = location;
                        effectiveTextSize = fontSize;
                        break;
                    }
            }

            // Force the font to be the font size we selected so the Measure text call below gets the right value for rotations
            font.Size = effectiveTextSize;
            // Measured again because CenterFit may have changed the size, and the text-flip origin
            // below needs the real width and height.
            textSize = this.GetTextSize(text, font).ToWindowsSize();
            
            // Mirroring the view reverses the direction of the extra quarter and half turns below.
            int viewFlipMultiplier = flipViewDirection ? -1 : 1;
            // ccwAngle tracks the total angle as seen in the view, including the view rotation, to
            // decide later whether the text would read upside down. effectiveRotation tracks only
            // the component's own turn.
            double ccwAngle = NormalizeAngle(component.Rotation + viewRotation.GetViewRotationValue());
            
            double effectiveRotation = NormalizeAngle(component.Rotation);

            // These two pushes are always made and are the last two popped at the end.
            wrapper.PushTranslateTransform(component.Location);
            wrapper.PushRotateTransform(effectiveRotation);

            // Apply rotation if component is taller than wider.  May need to apply another 90 degree CCW rotation.
            Point origin;

            if (textIsVertical)
            {
                origin = new Point(componentBoundingBox.Left + (componentBoundingBox.Width / 2), componentBoundingBox.Top + (componentBoundingBox.Height / 2));
                wrapper.PushTranslateTransform(origin);

                // A part turned 0 up to 90 gets an extra +90; any other angle gets -90, both
                // negated when flipped. Example: rotation 45, not flipped, becomes 135. Both angle
                // trackers are updated so that the later upside-down checks see the added turn.
                if (effectiveRotation >= 0 && effectiveRotation < 90)
                {
                    wrapper.PushRotateTransform(90 * viewFlipMultiplier);
                    effectiveRotation += 90 * viewFlipMultiplier;
                    ccwAngle += 90 * viewFlipMultiplier;
                }
                else
                {
                    wrapper.PushRotateTransform(-90 * viewFlipMultiplier);
                    effectiveRotation -= 90 * viewFlipMultiplier;
                    ccwAngle -= 90 * viewFlipMultiplier;
                }

                wrapper.PushTranslateTransform(-origin.X, -origin.Y);
            }

            // Compute whether the text should be drawn top-to-bottom or bottom-to-top
            bool applyFlipRotation = flipViewDirection ? (effectiveRotation >= 90 && effectiveRotation < 270) : (effectiveRotation > 90 && effectiveRotation <= 270);
            if (applyFlipRotation)
            {
                origin = new Point(componentBoundingBox.Left + (componentBoundingBox.Width / 2), componentBoundingBox.Top + (componentBoundingBox.Height / 2));
                wrapper.PushTranslateTransform(origin);
                wrapper.PushRotateTransform(180 * viewFlipMultiplier);
                wrapper.PushTranslateTransform(-origin.X, -origin.Y);

                ccwAngle += 180 * viewFlipMultiplier;
            }

            // Moves to the rotated box's center, mirrors Y (and X when flipped), then moves back
            // by half its size. This puts the origin at the box corner that the baseline points
            // assume.
            wrapper.PushTranslateTransform((rotatedBoundingBox.Left + (rotatedBoundingBox.Width / 2)), (rotatedBoundingBox.Top + (rotatedBoundingBox.Height / 2)));
            wrapper.PushScaleTransform(flipViewDirection ? -1 : 1, -1);
            wrapper.PushTranslateTransform(-rotatedBoundingBox.Width / 2, -rotatedBoundingBox.Height / 2);

            //apply flip rotation if needed
            ccwAngle = NormalizeAngle(ccwAngle);
            // Rechecked on the normalized view angle so that the view rotation is included. When
            // the view is flipped and rotated 90 or 270, the result is inverted.
            bool applyTextFlipRotation = flipViewDirection ? (ccwAngle >= 90 && ccwAngle < 270) : (ccwAngle > 90 && ccwAngle <= 270);
            if (flipViewDirection)
            {
                if (viewRotation == OrthogonalRotation.Ccw90 || viewRotation == OrthogonalRotation.Ccw270)
                {
                    applyTextFlipRotation = !applyTextFlipRotation;
                }
            }
            if (applyTextFlipRotation)
            {
                // Turns the text 180 about its own center. The center sits half the text height
                // above the baseline point.
                var applyFlipRotationOrigin = new Point(baseline.X + (textSize.Width / 2), baseline.Y - (textSize.Height / 2));
                wrapper.PushTranslateTransform(applyFlipRotationOrigin);
                wrapper.PushRotateTransform(180);
                wrapper.PushTranslateTransform(-applyFlipRotationOrigin.X, -applyFlipRotationOrigin.Y);
            }

            //now draw the centered and rotated parameter text
            wrapper.DrawText(text, baseline, font, color, HorizontalAlignment.Left, VerticalAlignment.Top);

            // These first pops, together with the conditional ones below, only have to match the
            // push count. Because each group is three transforms, popping in threes keeps the
            // stack balanced whichever flags are set.
            wrapper.PopTransform();
            wrapper.PopTransform();
            wrapper.PopTransform();

            if (applyTextFlipRotation)
            {
                wrapper.PopTransform();
                wrapper.PopTransform();
                wrapper.PopTransform();
            }

            if (applyFlipRotation)
            {
                wrapper.PopTransform();
                wrapper.PopTransform();
                wrapper.PopTransform();
            }

            if (textIsVertical)
            {
                wrapper.PopTransform();
                wrapper.PopTransform();
                wrapper.PopTransform();
            }

            // Removes the component translation and rotation pushed first.
            wrapper.PopTransform();
            wrapper.PopTransform();
        }

        /// <summary>
        /// Dispatches one parameter insertion. AssemblyDrawing, Silkscreen and Manual locations use
        /// stored positions or a manual transform; every other location is placed around the
        /// bounding box by RenderComponentText.
        /// </summary>
        public void RenderComponentParameter(ComponentParameterInsertion insertion, DrawingDocumentOptions documentOptions, DrawingContextWrapper wrapper, DrawingComponent component, bool flipViewDirection, double scale, ViewComponentDisplaySettings viewComponentDisplaySettings, ComponentDisplaySettings componentDisplaySettings, IEnumerable<BomGroup> bomGroups, OrthogonalRotation viewRotation)
        {
            switch (insertion.Location)
            {
                case DesignatorLocation.AssemblyDrawing:
                    this.RenderBoardComponentDesignatorForAssemblyDrawing(insertion, documentOptions, wrapper, component, flipViewDirection, viewComponentDisplaySettings, componentDisplaySettings, bomGroups);
                    break;

                case DesignatorLocation.Silkscreen:
                    this.RenderBoardComponentDesignatorForSilkscreen(insertion, documentOptions, wrapper, component, flipViewDirection, viewComponentDisplaySettings, componentDisplaySettings, bomGroups);
                    break;

                case DesignatorLocation.Manual:
                    this.RenderBoardComponentDesignatorManual(insertion, documentOptions, wrapper, component, viewComponentDisplaySettings, componentDisplaySettings, bomGroups, scale);
                    break;

                default:
                    // The document font is used when the view asks for it or when the insertion
                    // has no font of its own.
                    var font = viewComponentDisplaySettings.UseDocumentFontForDesignators || insertion.FontStyle == null ? documentOptions.FontStyle : insertion.FontStyle;

                    // Always clone the font since we're modifying it
                    font = font.Clone();

                    // Apply the size from the insertion description since we always clone the object
                    if (insertion.FontStyle != null)
                    {
                        // The insertion's size is applied even when the document font was picked,
                        // as long as the insertion has a font.
                        font.Size = insertion.FontStyle.Size;
                    }
                    // The variant is resolved against the document options before the insertion's
                    // text is built.
                    var variant = viewComponentDisplaySettings.Variant.GetActualVariant(documentOptions);
                    string content = insertion.GetText(component, variant, bomGroups);
                    // The auto-fit limits come from the view settings and only matter for
                    // CenterFit.
                    this.RenderComponentText(content, font, insertion.Color, insertion.Location, wrapper, component, flipViewDirection, scale, viewComponentDisplaySettings.MinAutoFitFontSize, viewComponentDisplaySettings.MaxAutoFitFontSize, componentDisplaySettings, viewRotation);
                    break;
            }
        }

        private void RenderBoardComponentDesignatorForAssemblyDrawing(ComponentParameterInsertion insertion, DrawingDocumentOptions documentOptions, DrawingContextWrapper wrapper, DrawingComponent component, bool flipViewDirection, ViewComponentDisplaySettings viewComponentDisplaySettings, ComponentDisplaySettings componentDisplaySettings, IEnumerable<BomGroup> bomGroups)
        {
            // Draws nothing when the component has no stored assembly-drawing position for this
            // parameter.
            if (!component.AssemblyDrawingParameterPositions.TryGetValue(insertion.Parameter, out var designator))
            {
                return;
            }

            this.RenderBoardComponentDesignator(insertion, documentOptions, wrapper, component, flipViewDirection, viewComponentDisplaySettings, componentDisplaySettings, bomGroups, designator);
        }

        private void RenderBoardComponentDesignatorForSilkscreen(ComponentParameterInsertion insertion, DrawingDocumentOptions documentOptions, DrawingContextWrapper wrapper, DrawingComponent component, bool flipViewDirection, ViewComponentDisplaySettings viewComponentDisplaySettings, ComponentDisplaySettings componentDisplaySettings, IEnumerable<BomGroup> bomGroups)
        {
            DrawingComponentTypeDesignatorPosition designator;
            // Comment insertions use the component's comment position; every other parameter uses
            // the designator position. The null-conditional also sends a null insertion to the
            // designator position.
            if (insertion?.Parameter == ComponentParameter.Comment)
            {
                designator = component.CommentPosition;
            }
            else
            {
                designator = component.DesignatorPosition;
            }

            // Nothing is drawn when the chosen position is missing.
            if (designator == null)
            {
                return;
            }

            this.RenderBoardComponentDesignator(insertion, documentOptions, wrapper, component, flipViewDirection, viewComponentDisplaySettings, componentDisplaySettings, bomGroups, designator);
        }

        /// <summary>
        /// Draws text at a stored position and rotation, with the font size taken from the
        /// position's height. The two transforms are pushed inside using blocks, so they are
        /// removed when the blocks end.
        /// </summary>
        private void RenderBoardComponentDesignator(ComponentParameterInsertion insertion, DrawingDocumentOptions documentOptions, DrawingContextWrapper wrapper, DrawingComponent component, bool flipViewDirection, ViewComponentDisplaySettings viewComponentDisplaySettings, ComponentDisplaySettings componentDisplaySettings, IEnumerable<BomGroup> bomGroups, DrawingComponentTypeDesignatorPosition designator)
        {
            var font = viewComponentDisplaySettings.UseDocumentFontForDesignators || insertion.FontStyle == null ? documentOptions.FontStyle : insertion.FontStyle;

            // Always clone the font since we're modifying it
            font = font.Clone();

            // Apply the size from the insertion description since we always clone the object
            if (insertion.FontStyle != null)
            {
                font.Size = insertion.FontStyle.Size;
            }

            // The final size comes from the stored height converted with PdfToPoints, replacing
            // any size set above.
            var fontHeight = designator.Height;
            font.Size = measurementUnitsService.PdfToPoints(fontHeight);

            var variant = viewComponentDisplaySettings.Variant.GetActualVariant(documentOptions);
            string content = insertion.GetText(component, variant, bomGroups);

            // The color here is used only to build the text for measuring; drawing uses
            // insertion.Color.
            var formattedText = textCachingService.GetFormattedText(content, font, System.Windows.Media.Colors.Black, Contracts.HorizontalAlignment.Left);

            // The text itself is drawn from the baseline of the first letter,
            // instead of the corner or baseline of the entire text (there is no API to draw the text from baseline).
            // Therefore, we need to shift the text by the height of the first character to the remaining height of the text below baseline.
            var baselineShift = formattedText.Height - formattedText.Baseline;

            // X is negated when flipped and Y is always negated, cancelling the (±1, -1) scale
            // pushed next, so the point lands back on the stored location.
            var transformationOrigin = new Point(designator.Location.X * (flipViewDirection ? -1 : 1), -designator.Location.Y);
            var baseline = new Point(designator.Location.X * (flipViewDirection ? -1 : 1), -designator.Location.Y + baselineShift);
            
            using (wrapper.PushScaleTransform((flipViewDirection ? -1 : 1), -1))
            using (wrapper.PushRotateTransform(designator.Rotation * (flipViewDirection ? 1 : -1), transformationOrigin))
            {
                wrapper.DrawText(content, baseline, font, insertion.Color, Contracts.HorizontalAlignment.Left, Contracts.VerticalAlignment.Top);
            }
        }

        /// <summary>
        /// Draws text at the origin under a single matrix made from the component's manual offset,
        /// scale and rotation, preceded by a 1/scale zoom.
        /// </summary>
        private void RenderBoardComponentDesignatorManual(ComponentParameterInsertion insertion, DrawingDocumentOptions documentOptions, DrawingContextWrapper wrapper, DrawingComponent component, ViewComponentDisplaySettings viewComponentDisplaySettings, ComponentDisplaySettings componentDisplaySettings, IEnumerable<BomGroup> bomGroups, double scale)
        {
            // The font is cloned only when document font fields are copied in. Otherwise the
            // insertion's own style (or the document font when it has none) is drawn unchanged.
            var font = insertion.FontStyle ?? documentOptions.FontStyle;
            // When the document font is requested, only its family and decorations are copied in,
            // so the insertion's size is kept.
            if (viewComponentDisplaySettings.UseDocumentFontForDesignators)
            {
                // Always clone the font since we're modifying it
                font = font.Clone();
                font.FamilyName = documentOptions.FontStyle.FamilyName;
                font.Decorations = documentOptions.FontStyle.Decorations;
            }

            var variant = viewComponentDisplaySettings.Variant.GetActualVariant(documentOptions);
            string content = insertion.GetText(component, variant, bomGroups);

            // Scale 4 gives a zoom of 0.25 on both axes.
            var zoomOut = 1d / scale;
            var zoom = System.Windows.Media.Matrix.Identity.Scaled(zoomOut, zoomOut);

            var offset = componentDisplaySettings.ManualOffset;
            var scaling = componentDisplaySettings.ManualScale;
            var rotation = componentDisplaySettings.ManualRotation;

            // With WPF's row-vector matrices, zoom * M applies the 1/scale zoom first and the
            // manual transform second.
            var transform = zoom * Matrix.Identity.Composed(scaling, rotation, offset);

            wrapper.PushTransform(new System.Windows.Media.MatrixTransform(transform));

            // The point is (0, 0) because all placement comes from the pushed matrix, which is
            // popped right after drawing.
            wrapper.DrawText(content, new Point(0, 0), font, insertion.Color, HorizontalAlignment.Left, VerticalAlignment.Top);

            wrapper.PopTransform();
        }
    }
}
