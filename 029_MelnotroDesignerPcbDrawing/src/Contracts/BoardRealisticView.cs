/*
 * Holds a board picture item whose size on the page can be locked to the aspect ratio of a
 * rendered board bitmap. Width and height are the only stored size. Picture is fetched from the
 * document's board projection using the current settings. While MaintainAspectRatio is on and a
 * Picture exists, one dimension is recomputed from the other. Resolution, ViewSide,
 * ViewConfiguration, CameraSettings and Variant pass through to a BoardRealisticViewSettings
 * object, whose PropertyChanged events are relayed as this item's own.
 */
using System;
using System.ComponentModel;
using Melnotro.Designer.PcbDrawing.Interfaces;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class BoardRealisticView : BoardViewBase
    {
        double height;
        double width;

        /// <summary>
        /// Keeps width in step after a height change: width = height * bitmap width / bitmap
        /// height. For example, height 50 with a 400x200 bitmap gives width 100. Does nothing while
        /// the ratio is unlocked or no Picture is available.
        /// </summary>
        private void RecalcWidthByHeight()
        {
            if(MaintainAspectRatio && Picture != null)
            {
                double newWidth = height * Picture.Width / Picture.Height;
                // The 1e-05 tolerance stops rounding noise from raising a Width change when the
                // ratio already holds.
                if(!MathService.AreCloseToEqual(width, newWidth, 1e-05))
                {
                    width = newWidth;
                    OnPropertyChanged(nameof(Width));
                }
            }
        }

        /// <summary>
        /// Mirror of RecalcWidthByHeight: height = width * bitmap height / bitmap width, so width
        /// 100 with a 400x200 bitmap gives 50.
        /// </summary>
        private void RecalHeightByWidth()
        {
            if(MaintainAspectRatio && Picture != null)
            {
                double newHeight = width * Picture.Height / Picture.Width;
                if(!MathService.AreCloseToEqual(height, newHeight, 1e-05))
                {
                    height = newHeight;
                    OnPropertyChanged(nameof(Height));
                }
            }
        }

        public double Height
        {
            get
            {
                // While locked, the height is derived from Width on every read rather than taken
                // from the stored field, so it always follows the current bitmap ratio.
                if(MaintainAspectRatio && Picture != null)
                {
                    return this.Width * Picture.Height / Picture.Width;
                }
                return height;
            }
            set
            {
                if(height != value)
                {
                    height = value;
                    // The stored height is set first so the width can be derived from it. The
                    // getter then reports a height computed back from that width.
                    RecalcWidthByHeight();
                    OnPropertyChanged(nameof(Height));
                }
            }
        }

        public double Width
        {
            get { return width; }
            set
            {
                if(width != value)
                {
                    width = value;
                    RecalHeightByWidth();
                    OnPropertyChanged(nameof(Width));
                }
            }
        }
        bool maintainAspectRatio;

        public bool MaintainAspectRatio
        {
            get { return maintainAspectRatio; }
            set
            {
                if(maintainAspectRatio != value)
                {
                    maintainAspectRatio = value;
                    // Turning the lock on makes Width the governing side, and the height is
                    // recomputed from it. Turning it off leaves both stored values as they are.
                    RecalHeightByWidth();
                    OnPropertyChanged(nameof(MaintainAspectRatio));
                }
            }
        }

        /// <summary>
        /// This and the following properties forward to Settings. With no Settings the getter
        /// returns a fallback and the setter does nothing.
        /// </summary>
        public int Resolution
        {
            get { return Settings?.Resolution ?? 0; }
            set
            {
                if(Settings != null)
                {
                    Settings.Resolution = value;
                }
            }
        }

        public BoardRealisticViewSide ViewSide
        {
            get { return Settings?.ViewSide ?? BoardRealisticViewSide.Top; }
            set
            {
                if(Settings != null)
                {
                    Settings.ViewSide = value;
                }
            }
        }

        public Tuple<string, string> ViewConfiguration
        {
            get { return Settings?.ViewConfiguration; }
            set
            {
                if(Settings != null)
                {
                    Settings.ViewConfiguration = value;
                }
            }
        }

        public CustomCameraSettings CameraSettings
        {
            get { return Settings?.CameraSettings ?? CustomCameraSettings.TopCamera(); }
            set
            {
                if(Settings != null)
                {
                    Settings.CameraSettings = value;
                }
            }
        }

        public string Variant
        {
            get { return Settings?.Variant; }
            set
            {
                if(Settings != null)
                {
                    Settings.Variant = value;
                }
            }
        }

        /// <summary>
        /// Both constructors call this, so Settings and its event subscription exist once the
        /// object is built.
        /// </summary>
        private void Initialize()
        {
            this.Settings = new BoardRealisticViewSettings();
        }

        public BoardRealisticView(DrawingDocument document, IPcbBoardReference boardReference = null)
            : base(document, boardReference)
        {
            Initialize();
        }

        public BoardRealisticView(int id)
            : base(id)
        {
            Initialize();
        }

        /// <summary>
        /// Null when the item has no document or when board data or its projection is missing; the
        /// aspect ratio logic is then skipped.
        /// </summary>
        public System.Drawing.Bitmap Picture
        {
            get
            {
                if(Document is null)
                {
                    return null;
                }

                return BoardData?.Projection?.GetBoardRealisticBitmap(settings);
            }
        }
        
        BoardRealisticViewSettings settings;

        void HandleSettingsPropertyChange(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(e.PropertyName);
        }
        
        public BoardRealisticViewSettings Settings
        {
            get { return settings; }
            set
            {
                // The handler is detached from the old settings before the swap and attached to
                // the new ones, so only the current object's changes are relayed.
                if(Settings != null)
                {
                    Settings.PropertyChanged -= HandleSettingsPropertyChange;
                }
                Set(ref settings, value);
                if(Settings != null)
                {
                    Settings.PropertyChanged += HandleSettingsPropertyChange;
                }
            }
        }
        
        public override DrawingDocumentItemType ItemType
        {
            get { return DrawingDocumentItemType.BoardRealisticView; }
        }

        public void UpdateBitmapWidth()
        {
            // Skipped when there are no settings or Resolution is 0. Otherwise the width in points
            // is converted to inches, multiplied by Resolution and truncated; 2 inches at 300
            // gives 600.
            if((Settings?.Resolution ?? 0) != 0)
            {
                Settings.Width = (int)(MeasurementUnitsService.PointsToInches((double)Width) * Settings.Resolution);
            }
        }

        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            // The new item's constructor creates fresh settings. These are replaced by a clone of
            // this item's settings only after the size and lock flag are copied.
            BoardRealisticView item = new BoardRealisticView(document);
            item.CopyFrom(this);
            item.Width = Width;
            item.Height = Height;
            item.MaintainAspectRatio = maintainAspectRatio;
            item.Settings = Settings.Clone();
            return item;
        }

        public override System.Windows.Rect GetViewSideBounds()
        {
            return new System.Windows.Rect(0, 0, Width, Height);
        }
    }
}
