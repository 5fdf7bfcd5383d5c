/*
 * Creates picture items: the editor class marks each new picture as in creation and hands input to
 * PictureDrawingItemCreator. The first snapped click adds the picture to the page with an empty
 * rectangle at that point, and mouse moves stretch the rectangle to the snapped cursor. The second
 * click fixes the rectangle and opens a file dialog. A file that loads as a raster or SVG bitmap
 * finishes the picture, while dismissing the dialog or picking an unreadable file cancels
 * creation. The in-creation flag is cleared when editing ends either way.
 */
using System;
using System.ComponentModel.Composition;
using System.IO;
using System.Windows;
using System.Windows.Forms;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Svg;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IDrawingItemEditor))]
    internal class PictureDrawingItemEditor : DrawingItemEditorBase
    {
        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.Picture;

        public override DrawingDocumentItem CreateNewItem()
        {
            // InCreation stays true until OnEndEditImpl clears it.
            return new PictureDocumentItem(EditingData.UI.Document)
            {
                InCreation = true,
            };
        }

        protected override CustomEditingModeHandler CreationGetEditingModeHandler()
        {
            return new PictureDrawingItemCreator();
        }

        public override bool HasSnapPointsAround(DrawingHitTestResult hitTestResult)
        {
            return (SnapProviderContainer != null)
                && SnapProviderContainer.HasSnapPointAround(
                    hitTestResult,
                    MovingSnapFilters
                );
        }

        /// <summary>
        /// Editing continues when the document is deactivated.
        /// </summary>
        public override bool DocumentDeactivationStopsEditing => false;
    }

    internal class PictureDrawingItemCreator : CreationEditingModeHandler
    {
        /// <summary>
        /// Null if the item is not a picture.
        /// </summary>
        private PictureDocumentItem Picture => Item as PictureDocumentItem;

        /// <summary>
        /// 0 before the first click, 1 once the rectangle's first corner is placed.
        /// </summary>
        private int currentPointIndex;

        /// <summary>
        /// Fixed corner of the rectangle, set on the first click and reused by every later move and
        /// by the second click.
        /// </summary>
        private Point firtsPoint;

#pragma warning disable
        [Import]
        private ISnapHighlightingService snapHighlightingService;
#pragma warning restore

        public override void OnEndEditImpl(bool cancel)
        {
            Picture.InCreation = false;
            base.OnEndEditImpl(cancel);
        }

        public override bool OnLeftMouseButtonDown(Point cursorLocationInWindow)
        {
            ISnapManagerPositionResult snapPos = SnapManager.GetSnapPosition(
                cursorLocationInWindow.ToVector(),
                DrawingHitTestOptions.IncludeBoardViewOverlays,
                GetMovingSnapFilters(null)
            );

            // Clicking off a valid page cancels creation, including before the picture has been
            // added anywhere.
            if (snapPos.IsTargetPageValidForItem(Picture) == false)
            {
                Editor.OnEndEdit(cancel: true);
                return true;
            }

            switch (currentPointIndex)
            {
                case 0:
                {
                    snapPos.HitTestResult.Page.Items.Add(Picture);

                    firtsPoint = snapPos.SnapPosition.ToWindowsPoint();
                    // Both corners at the click point give a zero-size rectangle until the mouse
                    // moves.
                    Picture.Rect = new Rect(firtsPoint, firtsPoint);

                    currentPointIndex++;
                }
                break;

                case 1:
                {
                    // A WPF Rect orders its corners, so dragging in any direction works: corners
                    // (50, 40) and (10, 10) give X 10, Y 10, width 40, height 30.
                    Picture.Rect = new Rect(firtsPoint, snapPos.SnapPosition.ToWindowsPoint());
                    
                    // A false result from OpenImageFile ends the edit as cancelled.
                    Editor.OnEndEdit(cancel: !OpenImageFile());
                
                }
                break;
            }

            return true;
        }


        private bool OpenImageFile()
        {
            // Six filter entries of description and pattern; SVG files are offered only under
            // their own entry.
            OpenFileDialog fileOpenDialog = new()
            {
                Filter = "Image files|*.png;*.jpeg;*.jpg;*.jpe;*.jfif;*.gif;*.bmp|"
                        + "PNG (*.png)|*.png|"
                        + "JPEG (*.jpeg;*.jpg;*.jpe;*.jfif)|*.jpeg;*.jpg;*.jpe;*.jfif|"
                        + "GIF (*.gif)|*.gif|"
                        + "BMP (*.bmp)|*.bmp|"
                        +"SVG (*.svg)|*.svg"
            };
            if (fileOpenDialog.ShowDialog() == DialogResult.OK)
            {
                System.Drawing.Bitmap image;                
                // The extension check ignores case, so .SVG also goes through the SVG library,
                // which renders the document into a bitmap.
                if (Path.GetExtension(fileOpenDialog.FileName).Equals(".svg", StringComparison.InvariantCultureIgnoreCase))
                {
                    image = LoadImage(() => SvgDocument.Open(fileOpenDialog.FileName).Draw());
                }
                else
                {
                    image = LoadImage(() => new System.Drawing.Bitmap(fileOpenDialog.FileName));
                }

                // Null means loading failed, and no bitmap is assigned.
                if (image != null)
                {
                    Picture.Bitmap = image;
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// A file that cannot be read as an image gives no image.
        /// </summary>
        private static System.Drawing.Bitmap LoadImage(Func<System.Drawing.Bitmap> load)
        {
            try
            {
                // Every exception type is caught, not only format errors, so a missing or locked
                // file also yields null.
                return load();
            }
            catch (Exception)
            {
                return null;
            }
        }

        public override bool OnMouseMove(Point cursorLocationInWindow)
        {
            ISnapManagerPositionResult snapPos = SnapManager.GetSnapPosition(
                cursorLocationInWindow.ToVector(),
                DrawingHitTestOptions.IncludeBoardViewOverlays,
                GetMovingSnapFilters(null));

            // Off a valid page the move is not handled.
            if (snapPos.IsTargetPageValidForItem(Picture) == false)
            {
                return false;
            }

            DrawingHitTestResult hitTestResult = snapPos.HitTestResult;
            DrawingSnapPrimitive snapPrimitive = snapPos.SnapProviderResult?.ExtendedResult as DrawingSnapPrimitive;

            // A null array is passed when no snap primitive was hit.
            snapHighlightingService.HighlightSnaps(
                EditingData.UI.Editing,
                hitTestResult.Page,
                snapPrimitive != null ? new[] { snapPrimitive } : null);

            // Before the first click the move is reported as not handled; afterwards the rectangle
            // follows the snapped cursor.
            if (currentPointIndex == 1)
            {
                Picture.Rect = new Rect(firtsPoint, snapPos.SnapPosition.ToWindowsPoint());
            }
            else
                return false;

            return true;
        }
    }
}
