/*
 * Presents a picture item's placement, rotation, bitmap and shared item attributes as bindable
 * properties for a property editor. Position and size are all stored in a single Rect. LocationX,
 * LocationY, Width and Height read parts of it, and their setters build a new Rect with one part
 * replaced and assign it through the Rect property, which issues the command.
 * OnPropertyValuesChanged refreshes all four when Rect changes. Other setters pass the value to
 * ExecutePropertyChangeCommand under the property's name and raise PropertyChanged, while Rotation
 * is normalized first and has no unchanged check.
 */
using System;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels
{
    public class PicturePropertiesViewModel : PropertiesViewModelBase<PictureDocumentItem>
    {
        /// <summary>
        /// Public names with the same text as nameof(Width) and nameof(Height).
        /// </summary>
        public const string WidthPropertyName = "Width";
        public const string HeightPropertyName = "Height";

        public PicturePropertiesViewModel(
            IMeasurementUnitConversionsProvider unitsConversionsProvider,
            IComponentCompositionService componentCompositionService,
            IDrawingDocumentUI ui,
            PropertiesEditingUiMode uiMode = PropertiesEditingUiMode.ObjectProperties) :
            base(unitsConversionsProvider, componentCompositionService, ui, uiMode)
        {
        }

        public double LocationX
        {
            get => Rect.TopLeft.X;
            set
            {
                // Exact comparison: only a value identical to the current X is skipped.
                if (Math.Abs(Rect.TopLeft.X - value) <= 0)
                    return;
                // Size is kept and only the left edge moves: a Rect at (10,20) sized 30x40 with
                // LocationX set to 15 becomes (15,20) sized 30x40. Assigning Rect runs the command
                // and raises Rect, and then LocationX is raised here.
                Rect = new Rect(new Point(value, Rect.TopLeft.Y), Rect.Size);
                OnPropertyChanged(nameof(LocationX));
            }
        }

        public double LocationY
        {
            get => Rect.TopLeft.Y;
            set
            {
                if (Math.Abs(Rect.TopLeft.Y - value) <= 0)
                    return;
                Rect = new Rect(new Point(Rect.TopLeft.X, value), Rect.Size);
                OnPropertyChanged(nameof(LocationY));
            }
        }

        public double Width
        {
            get => Rect.Width;
            set
            {
                if (Math.Abs(Rect.Width - value) <= 0)
                    return;
                // The top-left corner stays fixed, so a new width changes only the right edge; a
                // negative value makes the WPF Size constructor throw ArgumentException before any
                // command is issued.
                Rect = new Rect(Rect.TopLeft, new Size(value, Rect.Height));
                OnPropertyChanged(nameof(Width));
            }
        }

        public double Height
        {
            get => Rect.Height;
            set
            {
                if (Math.Abs(Rect.Height - value) <= 0)
                    return;
                Rect = new Rect(Rect.TopLeft, new Size(Rect.Width, value));
                OnPropertyChanged(nameof(Height));
            }
        }

        protected override void OnPropertyValuesChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            base.OnPropertyValuesChanged(e);
            // All four derived values read Rect, so any Rect change, including one made through
            // these setters, refreshes all of them.
            if (e.PropertyName == nameof(Rect))
            {
                OnPropertyChanged(nameof(LocationX));
                OnPropertyChanged(nameof(LocationY));
                OnPropertyChanged(nameof(Width));
                OnPropertyChanged(nameof(Height));
            }
        }

        /// <summary>
        /// The rotations offered in a list (the WinForms page's); Rotation holds one of them in degrees.
        /// </summary>
        public System.Collections.Generic.IEnumerable<object> OrthogonalRotationItems => System.Linq.Enumerable.Cast<object>(Enum.GetValues(typeof(OrthogonalRotation)));

        public double Rotation
        {
            // Unlike the other getters, this one tolerates a null Model and then shows 0.
            get => this.Model?.Rotation ?? 0.0;
            set
            {
                // No unchanged check: every assignment issues a command, and the model receives
                // value.NormalizeAngle(360.0) rather than the raw value, so the bound value can
                // differ from what was typed.
                ExecutePropertyChangeCommand(nameof(Rotation), value.NormalizeAngle(360.0));
                OnPropertyChanged(nameof(Rotation));
            }
        }

        public bool MaintainAspectRatio
        {
            get => this.Model.MaintainAspectRatio;
            set
            {
                if (Model.MaintainAspectRatio == value)
                    return;
                ExecutePropertyChangeCommand(nameof(MaintainAspectRatio), value);
                OnPropertyChanged(nameof(MaintainAspectRatio));
            }
        }

        public System.Drawing.Bitmap Bitmap
        {
            get => this.Model.Bitmap;
            set
            {
                // Bitmap doesn't overload ==, so this is reference identity: a different Bitmap
                // object with the same pixels still counts as a change.
                if (Model.Bitmap == value)
                    return;
                ExecutePropertyChangeCommand(nameof(Bitmap), value);
                OnPropertyChanged(nameof(Bitmap));
            }
        }

        public bool InCreation
        {
            get => this.Model.InCreation;
            set
            {
                if (Model.InCreation == value)
                    return;
                ExecutePropertyChangeCommand(nameof(InCreation), value);
                OnPropertyChanged(nameof(InCreation));
            }
        }

        public DrawingDocumentItemType ItemType
        {
            get => this.Model.ItemType;
            set
            {
                if (this.Model.ItemType == value)
                    return;
                // ItemType uses string literals while the surrounding properties use nameof; both
                // give the same name.
                ExecutePropertyChangeCommand("ItemType", value);
                OnPropertyChanged("ItemType");
            }
        }

        public Rect Rect
        {
            get => this.Model.Rect;
            set
            {
                // Written as a guarded block instead of an early return; Rect's == compares X, Y,
                // Width and Height exactly.
                if (Model.Rect != value)
                {
                    ExecutePropertyChangeCommand(nameof(Rect), value);
                    OnPropertyChanged(nameof(Rect));
                }
            }
        }

        /// <summary>
        /// The rest repeat the skip, command and notify pattern for attributes shared by all items;
        /// Page and Document compare with ==, which is reference identity unless those types define
        /// it.
        /// </summary>
        public DrawingDocumentPage Page
        {
            get => this.Model.Page;
            set
            {
                if (this.Model.Page == value)
                    return;
                ExecutePropertyChangeCommand(nameof(Page), value);
                OnPropertyChanged(nameof(Page));
            }
        }

        public bool Selectable
        {
            get => this.Model.Selectable;
            set
            {
                if (this.Model.Selectable == value)
                    return;
                ExecutePropertyChangeCommand(nameof(Selectable), value);
                OnPropertyChanged(nameof(Selectable));
            }
        }

        public bool OriginatedFromTemplate
        {
            get => this.Model.OriginatedFromTemplate;
            set
            {
                if (this.Model.OriginatedFromTemplate == value)
                    return;
                ExecutePropertyChangeCommand(nameof(OriginatedFromTemplate), value);
                OnPropertyChanged(nameof(OriginatedFromTemplate));
            }
        }

        public System.Windows.Forms.AnchorStyles Anchor
        {
            get => this.Model.Anchor;
            set
            {
                if (this.Model.Anchor == value)
                    return;
                ExecutePropertyChangeCommand(nameof(Anchor), value);
                OnPropertyChanged(nameof(Anchor));
            }
        }

        public int Id
        {
            get => this.Model.Id;
            set
            {
                if (this.Model.Id == value)
                    return;
                ExecutePropertyChangeCommand(nameof(Id), value);
                OnPropertyChanged(nameof(Id));
            }
        }

        public DrawingDocument Document
        {
            get => this.Model.Document;
            set
            {
                if (this.Model.Document == value)
                    return;
                ExecutePropertyChangeCommand(nameof(Document), value);
                OnPropertyChanged(nameof(Document));
            }
        }
    }
}
