/*
 * Abstract base for items placed on a drawing document page. It holds position, size, owning page,
 * selection, template and anchor flags, and a property-change notification scheme that can be
 * batched. Property setters go through Set, which routes changed names to OnPropertyChanged. While
 * an update batch is open, those names are collected instead of raised, and EndUpdate replays each
 * collected name once when the outermost batch closes. BeginUpdate and EndUpdate calls therefore
 * need to be paired. ActualizeLineStyle turns preset ids in a line style into concrete values,
 * using the owning document's line style settings.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Windows.Forms;
    using Implementation.Extensions;

    public abstract class DrawingDocumentItem : DrawingDocumentObjectBase
    {
        /// <summary>
        /// Depth of open update batches; zero means notices are raised at once.
        /// </summary>
        private int updateCount;
        /// <summary>
        /// Names changed during a batch, kept as a set so a property changed several times yields a
        /// single notice.
        /// </summary>
        private HashSet<string> changedProperties = new HashSet<string>();
        private Point location;
        private Size size;
        private DrawingDocumentPage page;

        protected DrawingDocumentItem(DrawingDocument document) : base(document)
        {
            Initialize();
        }

        protected DrawingDocumentItem(int id) : base(id)
        {
            Initialize();
        }

        /// <summary>
        /// Both constructors call this, so every item starts selectable, not from a template, and
        /// anchored top-left whichever base constructor ran.
        /// </summary>
        private void Initialize()
        {
            Selectable = true;
            OriginatedFromTemplate = false;
            Anchor = AnchorStyles.Top | AnchorStyles.Left;
        }

        /// <summary>
        /// Mutates the given style in place, replacing DashPattern and Thickness with the values
        /// registered for their preset ids. It returns early without changes when the style,
        /// document, options or settings are null, and leaves a field alone when its preset id is
        /// unset.
        /// </summary>
        public void ActualizeLineStyle(LineStyle lineStyle)
        {
            if (lineStyle == null)
            {
                return;
            }

            if (Document == null)
            {
                return;
            }

            var settings = Document.DocumentOptions?.LineStyleSettings;
            if (settings == null)
            {
                return;
            }

            if (lineStyle.DashPatternPresetId.HasValue)
            {
                lineStyle.DashPattern = settings.GetDashPatternById(lineStyle.DashPatternPresetId.Value);
            }

            if (lineStyle.ThicknessPresetId.HasValue)
            {
                lineStyle.Thickness = settings.GetThicknessById(lineStyle.ThicknessPresetId.Value);
            }
        }

        public DrawingDocumentPage Page
        {
            get => page;
            set => page = value;
        }

        /// <summary>
        /// Type of the specific item.
        /// </summary>
        public abstract DrawingDocumentItemType ItemType
        {
            get;
        }

        public string ItemTypeName => ItemType.ToString();

        public bool Selectable
        {
            get;
            set;
        }

        public bool OriginatedFromTemplate
        {
            get;
            set;
        }

        public AnchorStyles Anchor
        {
            get;
            set;
        }

        public virtual void OnControlPointsChanged()
        {
        }

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Outside a batch the event fires at once; with no subscribers nothing happens.
            if (updateCount == 0)
            {
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            }
            else
            {
                // Inside a batch the name is only recorded, so three changes to Location before
                // EndUpdate produce one Location notice.
                changedProperties.Add(propertyName);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string GetItemTypeCaption()
        {
            return ItemType.GetEnumDescription();
        }

        public virtual string GetCaption()
        {
            return GetItemTypeCaption();
        }

        /// <summary>
        /// Determines if the item is snapped to another item.
        /// </summary>
        public virtual bool IsSnappedItem()
        {
            return false;
        }

        public virtual bool CanRotate()
        {
            return false;
        }

        /// <summary>
        /// Opens one batch level; each call needs a matching EndUpdate before notices flow again.
        /// </summary>
        public void BeginUpdate()
        {
            updateCount += 1;
        }

        /// <summary>
        /// Holds the item's change notices while set (a batch opened by BeginUpdate); clearing it
        /// ends the batch and raises the collected notices.
        /// </summary>
        public bool FreezePropertyChangedEvents
        {
            get => updateCount > 0;
            set
            {
                // Only real transitions act, so setting true twice opens a single level. Setting
                // false closes just one level, so after an extra BeginUpdate the item stays
                // frozen.
                if (value == FreezePropertyChangedEvents) return;
                if (value) BeginUpdate();
                else EndUpdate(true);
            }
        }

        /// <summary>
        /// The count never goes below zero, and pending names are flushed or dropped only when it
        /// reaches zero.
        /// </summary>
        public void EndUpdate(bool notifyChanges)
        {
            if (updateCount > 0)
            {
                updateCount -= 1;
            }

            if (updateCount == 0)
            {
                if (notifyChanges)
                {
                    // Copying and clearing before replaying lets handlers start a new batch or set
                    // properties without changing the collection under the loop.
                    var items = changedProperties.ToArray();
                    changedProperties.Clear();
                    foreach (var propertyName in items)
                    {
                        OnPropertyChanged(propertyName);
                    }
                }
                else
                {
                    changedProperties.Clear();
                }
            }
        }

        /// <summary>
        /// Returns true only when the value differed under the default equality comparer. For
        /// example, Set(ref x, 5, "X", "Area") with x = 3 raises X then Area, and with x already 5
        /// raises nothing.
        /// </summary>
        protected bool Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null, params string[] dependentPropertiesNames)
        {
            bool changed = !System.Collections.Generic.EqualityComparer<T>.Default.Equals(field, value);
            if (changed)
            {
                field = value;
                OnPropertyChanged(propertyName);
                foreach (string dependentPropertyName in dependentPropertiesNames)
                {
                    OnPropertyChanged(dependentPropertyName);
                }
            }

            return changed;
        }

        public virtual Point Location
        {
            get => location;
            set => Set(ref location, value);
        }

        public Size Size
        {
            get => size;
            set
            {
                Set(ref size, value);
            }
        }

        /// <summary>
        /// Do some internal update of the size of the selection item. This
        /// method doesn't raise a property change notification.
        /// </summary>
        public void UpdateSize(Size newSize)
        {
            // Bypasses Set, so no notice is raised or queued even inside a batch.
            size = newSize;
        }

        public virtual string GetItemParam(string paramName)
        {
            return string.Empty;
        }

        /// <summary>Determines if the item is saved when doing file save.</summary>
        public virtual bool Stored => true;

        public virtual IEnumerable<string> GetItemParamNames()
        {
            return Enumerable.Empty<string>();
        }

        public virtual bool NeedBoardData => false;

        public abstract DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target);
    }
}
