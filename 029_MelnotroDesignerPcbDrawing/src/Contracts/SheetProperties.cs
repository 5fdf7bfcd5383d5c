/*
 * Holds one sheet's settings and reports each change in two steps. Every setter goes through
 * SetField, which skips equal values, raises BeforePropertyChange while the field still holds the
 * old value, then stores the new value and raises PropertyChanged. CopyFrom and Clone reuse the
 * same setters, so copying into an instance with subscribers notifies once for each property that
 * actually differs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Size, margins, zones and template of one sheet. BeforePropertyChange is raised before a
    /// value changes (the page moves anchored items by the size or margin difference), then
    /// PropertyChanged.
    /// </summary>
    public class SheetProperties : INotifyPropertyChanged, ICloneable
    {
        private Size size;
        /// <summary>
        /// Starts as a zero margin instead of null, so Margin can be read before anything assigns
        /// it.
        /// </summary>
        private Margin margin = new Margin(0, 0, 0, 0);
        private string templateFileName;
        private SheetSizingMode sheetSizingMode;
        private string standardSizeName;
        private int horizontalZoneCount;
        private int verticalZoneCount;
        private bool showZones;

        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<SheetPropertiesChangeEventArgs> BeforePropertyChange;

        public Size Size
        {
            get => size;
            set => SetField(ref size, value);
        }

        public Margin Margin
        {
            get => margin;
            set => SetField(ref margin, value);
        }

        public string TemplateFileName
        {
            get => templateFileName;
            set => SetField(ref templateFileName, value);
        }

        public SheetSizingMode SheetSizingMode
        {
            get => sheetSizingMode;
            set => SetField(ref sheetSizingMode, value);
        }

        public string StandardSizeName
        {
            get => standardSizeName;
            set => SetField(ref standardSizeName, value);
        }

        public int HorizontalZoneCount
        {
            get => horizontalZoneCount;
            set => SetField(ref horizontalZoneCount, value);
        }

        public int VerticalZoneCount
        {
            get => verticalZoneCount;
            set => SetField(ref verticalZoneCount, value);
        }

        public bool ShowZones
        {
            get => showZones;
            set => SetField(ref showZones, value);
        }

        /// <summary>
        /// Takes every value of <paramref name="source"/>, each through its setter (so the page
        /// sees the changes).
        /// </summary>
        public void CopyFrom(SheetProperties source)
        {
            // Properties are copied one after another, so subscribers see separate changes: while
            // the Size change is handled, Margin and the later properties still hold their old
            // values.
            Size = source.Size;
            Margin = source.Margin;
            TemplateFileName = source.TemplateFileName;
            SheetSizingMode = source.SheetSizingMode;
            StandardSizeName = source.StandardSizeName;
            HorizontalZoneCount = source.HorizontalZoneCount;
            VerticalZoneCount = source.VerticalZoneCount;
            ShowZones = source.ShowZones;
        }

        /// <summary>
        /// A copy without the event subscribers (Margin is immutable, so it is shared).
        /// </summary>
        public object Clone()
        {
            var clone = new SheetProperties();
            // The new instance has no subscribers yet, so this CopyFrom raises no events.
            clone.CopyFrom(this);
            return clone;
        }

        private void SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            // Compares with the default comparer of T, so strings compare by value and a Size by
            // width and height; an unchanged value raises neither event.
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return;
            }

            // Handlers run before the assignment, so reading the property inside
            // BeforePropertyChange still returns the old value. For example, changing Size from
            // 210x297 to 297x210 gives CurrentValue 210x297 and NewValue 297x210, with both Size
            // values boxed as objects.
            BeforePropertyChange?.Invoke(this, new SheetPropertiesChangeEventArgs(propertyName, field, value));
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
