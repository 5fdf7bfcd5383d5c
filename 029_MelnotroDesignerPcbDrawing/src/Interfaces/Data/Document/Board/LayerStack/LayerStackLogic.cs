/*
 * Keeps the editable state behind a board layer stack table: which columns are shown and their
 * header names, per-layer cell text overrides, thickness overrides, fill patterns per kind of
 * layer, hidden layers and the total thickness row. Static helpers derive default colors, fill
 * styles and cell text directly from a BoardLayer. Instance methods place stored overrides on top
 * of those defaults, so GetTableStringValue checks thickness overrides, then stored cell text, and
 * then falls back to GetLayerColumnStringValue. Passing null to the Set methods removes an
 * override and brings back the computed default. Clone rebuilds every collection in a new instance
 * and clones the stored and hidden layers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack
{
    public class LayerStackLogic : ICloneable
    {
        /// <summary>
        /// Negative indices lie outside AllColumns, so IsDefault rejects them and
        /// GetLayerColumnStringValue returns null for them; their names come from columnNames or
        /// from the fallback in GetColumnName.
        /// </summary>
        public const int VisibleColumn = -3;
        public const int PatternColumn = -2;

        /// <summary>
        /// Indices 0 to 19 must stay in step with the order of AllColumns, because GetColumnName
        /// reads default headers by indexing that array.
        /// </summary>
        public const int LayerNameColumn = 0;
        public const int MaterialColumn = 1;
        public const int ThicknessColumn = 2;
        public const int DielectricColumn = 3;
        public const int GoalDescriptionColumn = 4;
        public const int GerberColumn = 5;
        public const int DfColumn = 6;
        public const int DkColumn = 7;
        public const int ProcessColumn = 8;
        public const int ManufacturerColumn = 9;
        public const int FrequencyColumn = 10;
        public const int GlassTransTempColumn = 11;
        public const int CommentColumn = 12;
        public const int NoteColumn = 13;
        public const int WeightColumn = 14;
        public const int DescriptionColumn = 15;
        public const int ConstructionsColumn = 16;
        public const int SolidColumn = 17;
        public const int ResinColumn = 18;
        public const int ElectricLayerNumberColumn = 19;

        public static readonly string DefaultTotalName = "Total thickness";

        public static readonly string[] AllColumns = {"Layer", "Material", "Thickness", "Dielectric Material",
            "Type", "Gerber", "Df", "Dk", "Process", "Manufacturer", "Frequency", "GlassTransTemp", "Comment", "Note",
            "Weight", "Description", "Constructions", "Solid", "Resin", "#"};

        private IEnumerable<int> showedColumns;
        private string totalName;
        private string totalValue;

        /// <summary>
        /// The hatch background follows the layer's goal type; a goal type with no matching case
        /// falls back to the layer's own Color.
        /// </summary>
        public static FillStyle GetLayerDefaultStyle(BoardLayer layer)
        {
            return new FillStyle()
            {
                HatchBackColor = GetLayerDefaultColor(layer),
                Color = System.Windows.Media.Colors.Black,
                Pattern = FillPattern.Ansi31
            };
        }

        /// <summary>
        /// Same style as the layer overload, but a goal type with no matching case gets WhiteSmoke
        /// as its background, since there is no layer color to fall back on.
        /// </summary>
        public static FillStyle GetLayerDefaultStyle(GoalType goalType, DielectricType dielectricType)
        {
            return new FillStyle()
            {
                HatchBackColor = GetLayerDefaultColor(goalType, dielectricType, System.Windows.Media.Colors.WhiteSmoke),
                Color = System.Windows.Media.Colors.Black,
                Pattern = FillPattern.Ansi31
            };
        }

        public static System.Windows.Media.Color GetLayerDefaultColor(BoardLayer layer)
        {
            return GetLayerDefaultColor(layer.GoalType, layer.DielectricType, layer.Color);
        }

        /// <summary>
        /// Returns a fixed RGB color for each listed goal type. Dielectric and non-conductive
        /// layers use one shade for Core and another for every other dielectric type. Any goal type
        /// not listed in the switch returns defaultColor.
        /// </summary>
        public static System.Windows.Media.Color GetLayerDefaultColor(GoalType goalType, DielectricType dielectricType, System.Windows.Media.Color defaultColor)
        {
            switch (goalType)
            {
                case GoalType.InternalPlane:
                    return System.Windows.Media.Color.FromRgb(200, 140, 2);

                case GoalType.Signal:
                case GoalType.Conductive:
                    return System.Windows.Media.Color.FromRgb(255, 198, 71);

                case GoalType.Dielectric:
                case GoalType.NonConductive:
                    if (dielectricType == DielectricType.Core)
                        return System.Windows.Media.Color.FromRgb(215, 227, 188);
                    else
                        return System.Windows.Media.Color.FromRgb(195, 214, 155);

                case GoalType.SolderMask:
                    return System.Windows.Media.Color.FromRgb(1, 121, 1);

                case GoalType.Legend:
                    return System.Windows.Media.Color.FromRgb(200, 0, 0);

                case GoalType.PasteMask:
                    return System.Windows.Media.Color.FromRgb(149, 55, 52);

                case GoalType.Adhesive:
                    return System.Windows.Media.Color.FromRgb(132, 126, 126);

                case GoalType.Stiffener:
                    return System.Windows.Media.Color.FromRgb(191, 156, 123);
            }

            return defaultColor;
        }
        /// <summary>
        /// Derives cell text from the layer alone and ignores any overrides held by an instance.
        /// Numeric fields equal to zero become an empty string. Any column not matched, including
        /// VisibleColumn and PatternColumn, yields null.
        /// </summary>
        public static string GetLayerColumnStringValue(BoardLayer layer, int column, Func<double, string> doubleDimensionToStringFnc)
        {
            switch (column)
            {
                case LayerNameColumn:
                    return layer.Name;

                case MaterialColumn:
                    // Dielectric-like layers show the name of their dielectric type here rather
                    // than layer.Material, which this table shows in the Dielectric column
                    // instead.
                    switch (layer.GoalType)
                    {
                        case GoalType.Dielectric:
                        case GoalType.NonConductive:

                            switch (layer.DielectricType)
                            {
                                case DielectricType.Core: return (layer.GoalType == GoalType.Stiffener) ? "Stiffener" : "Core";
                                case DielectricType.PrePreg: return (layer.GoalType == GoalType.Adhesive) ? "Adhesive" : "Prepreg";

                                case DielectricType.SurfaceMaterial: return "Surface Material";
                                case DielectricType.Film: return "Film";

                                default: return string.Empty;
                            }

                        case GoalType.SolderMask:
                            return "Surface Material";

                        default: return layer.Material;
                    }

                case ThicknessColumn:
                    // The caller supplies the thickness formatting; a thickness of 0 returns an
                    // empty string without calling the function.
                    return layer.Thickness != 0 ? doubleDimensionToStringFnc(layer.Thickness) : string.Empty;

                case DielectricColumn:
                    switch (layer.GoalType)
                    {
                        case GoalType.SolderMask:
                            return string.IsNullOrEmpty(layer.Material) ? "Solder Resist" : layer.Material;
                        case GoalType.Dielectric:
                        case GoalType.NonConductive:
                            return layer.Material;

                        default: return string.Empty;
                    }

                case GoalDescriptionColumn:
                    // Reads the DescriptionAttribute on the enum member that matches
                    // layer.GoalType. First throws InvalidOperationException if that member has no
                    // such attribute, so every GoalType value shown in this column needs one.
                    var goalType = layer.GoalType.GetType();
                    return goalType.GetMember(layer.GoalType.ToString()).First().GetCustomAttributes(false).OfType<DescriptionAttribute>().First().Description;

                case GerberColumn:
                    return layer.GerberExtension;

                case DfColumn:
                    // Df and Dk are formatted with double.ToString in the current culture; zero
                    // counts as unset and shows as empty.
                    return layer.Df != 0? layer.Df.ToString(): string.Empty;

                case DkColumn:
                    return layer.Dk != 0 ? layer.Dk.ToString() : string.Empty;

                case ProcessColumn:
                    return layer.Process;

                case ManufacturerColumn:
                    return layer.Manufacturer;

                case FrequencyColumn:
                    return layer.Frequency;

                case GlassTransTempColumn:
                    return layer.GlassTransTemp;

                case CommentColumn:
                    return layer.Comment;

                case NoteColumn:
                    return layer.Note;

                case WeightColumn:
                    return layer.Weight;

                case DescriptionColumn:
                    return layer.Description;

                case ConstructionsColumn:
                    return layer.Constructions;

                case SolidColumn:
                    return layer.Solid;

                case ResinColumn:
                    return layer.Resin;

                case ElectricLayerNumberColumn:
                    return layer.ElectricalLayerNumber != 0 ? layer.ElectricalLayerNumber.ToString() : string.Empty;
            }

            return null;
        }

        /// <summary>
        /// Keys fill patterns by kind of layer rather than by individual layer.
        /// </summary>
        public class PatternKey
        {
            public PatternKey(BoardLayer layer) : this(layer.GoalType, layer.DielectricType)
            {
            }

            public PatternKey(GoalType goalType, DielectricType dielectricType)
            {
                GoalType = goalType;
                DielectricType = dielectricType;
            }

            public GoalType GoalType { get; private set; }

            public DielectricType DielectricType { get; private set; }

            /// <summary>
            /// DielectricType counts only for the Dielectric and NonConductive goal types. For
            /// example, Signal with Core equals Signal with PrePreg, but Dielectric with Core
            /// differs from Dielectric with PrePreg.
            /// </summary>
            public override bool Equals(object obj)
            {
                var data = (PatternKey)obj;
                if (data == null) return false;
                if (!GoalType.Equals(data.GoalType)) return false;
                if (GoalType == GoalType.Dielectric || GoalType == GoalType.NonConductive)
                {
                    return DielectricType == data.DielectricType;
                }

                return true;
            }

            /// <summary>
            /// Mixes in DielectricType under the same condition that Equals uses, so keys that
            /// compare equal always hash equal.
            /// </summary>
            public override int GetHashCode()
            {
                int hash = GoalType.GetHashCode();
                if (GoalType == GoalType.Dielectric
                    || GoalType == GoalType.NonConductive)
                {
                    hash ^= DielectricType.GetHashCode();
                }
                return hash;
            }
        }

        /// <summary>
        /// Per-layer cell text overrides, keyed by layer Id. Each entry keeps the layer itself, so
        /// ClearColumn and LayerTableValues can reach it, along with text keyed by column index.
        /// </summary>
        private Dictionary<int, Tuple<BoardLayer, Dictionary<int, string>>> tableLayerValues = new Dictionary<int, Tuple<BoardLayer, Dictionary<int, string>>>();
        /// <summary>
        /// Header name overrides by column index; the constructor seeds it with every default name.
        /// </summary>
        private Dictionary<int, string> columnNames = new Dictionary<int, string>();
        private Dictionary<PatternKey, PatternData> patterns = new Dictionary<PatternKey, PatternData>();
        /// <summary>
        /// Thickness overrides by layer Id. They are kept apart from tableLayerValues because
        /// thickness is numeric and also feeds the total.
        /// </summary>
        private Dictionary<int, double> thiknesses = new Dictionary<int, double>();
        private IEnumerable<BoardLayer> hidedBoardLayers = Enumerable.Empty<BoardLayer>();

        /// <summary>
        /// ColumnNames must be assigned before the two Add calls, because its setter replaces the
        /// whole dictionary. A null TotalValue means the total is computed from layer thicknesses.
        /// </summary>
        public LayerStackLogic()
        {
            ShowedColumns = new[] { MaterialColumn, LayerNameColumn, ThicknessColumn, DielectricColumn, GoalDescriptionColumn, GerberColumn };
            ColumnNames = AllColumns.Select((s, i) => new KeyValuePair<int, string>(i, s)).ToArray();
            columnNames.Add(VisibleColumn, "Visible");
            columnNames.Add(PatternColumn, "Pattern");
            TotalName = DefaultTotalName;
            TotalValue = null;
        }

        public IEnumerable<int> ShowedColumns
        {
            get => showedColumns;
            set
            {
                if (Helper.SequenceEqual(showedColumns, value)) return;
                // Stores an array snapshot, so later changes to the caller's sequence do not
                // change the shown columns.
                showedColumns = value.ToArray();
            }
        }

        public IEnumerable<KeyValuePair<int, string>> ColumnNames
        {
            get => columnNames;
            // Copies into a new dictionary; duplicate keys in value make ToDictionary throw
            // ArgumentException.
            set => columnNames = value.ToDictionary(i => i.Key, i => i.Value);
        }

        /// <summary>
        /// (GoalType, DielectricType, Data)
        /// </summary>
        public IEnumerable<Tuple<GoalType, DielectricType, PatternData>> Patterns
        {
            // DielectricType takes part in the key only for the Dielectric and NonConductive goal
            // types, matching how PatternKey compares.
            get => patterns.Select(i => Tuple.Create(i.Key.GoalType, i.Key.DielectricType, i.Value));
        }

        public string TotalName
        {
            get => totalName;
            set => totalName = value;
        }

        public string TotalValue
        {
            get => totalValue;
            set => totalValue = value;
        }

        public bool IsFilledPatternData(BoardLayer layer)
        {
            var key = new PatternKey(layer);
            return patterns.ContainsKey(key);
        }

        /// <summary>
        /// For a missing entry, returns a fresh default built from the layer's style without
        /// storing it, so IsFilledPatternData still returns false afterwards.
        /// </summary>
        public PatternData GetPatternData(BoardLayer layer)
        {
            var key = new PatternKey(layer);
            if (!patterns.TryGetValue(key, out var data))
                data = new PatternData(GetLayerDefaultStyle(layer));
            return data;
        }

        /// <summary>
        /// Passing null removes the stored pattern, so GetPatternData returns the default again.
        /// The key follows PatternKey equality, so for non-dielectric goal types the dielectric
        /// type has no effect.
        /// </summary>
        public void SetPatternData(GoalType goalType, DielectricType dielectricType, PatternData data)
        {
            var key = new PatternKey(goalType, dielectricType);
            if (data != null) patterns[key] = data;
            else patterns.Remove(key);
        }

        /// <summary>
        /// An explicit TotalValue wins. Otherwise the total is the sum of GetLayerThickness over
        /// source, so thickness overrides count: layers of 0.1 and 0.2, with the first overridden
        /// to 0.3, pass 0.5 to the formatter. An empty source formats 0.
        /// </summary>
        public string SafeGetTotalValueString(IEnumerable<BoardLayer> source, Func<double, string> doubleDimensionToStringFnc)
        {
            if (TotalValue == null)
            {
                var value = source.Sum(layer => GetLayerThickness(layer));
                return doubleDimensionToStringFnc(value);
            }
            return TotalValue;
        }

        /// <summary>
        /// An override stored by SetLayerThickness takes precedence over layer.Thickness.
        /// </summary>
        public double GetLayerThickness(BoardLayer layer)
        {
            if (!thiknesses.TryGetValue(layer.Id, out var value))
            {
                value = layer.Thickness;
            }

            return value;
        }

        /// <summary>
        /// Null removes the override and restores the layer's own thickness.
        /// </summary>
        public void SetLayerThickness(int layerId, double? value)
        {
            if (!value.HasValue) thiknesses.Remove(layerId);
            else thiknesses[layerId] = (double)value;
        }

        /// <summary>
        /// Lookup order is a stored name, then the built-in names for the two negative columns,
        /// then the AllColumns default for indices 0 to 19. Any other index without a stored name
        /// gives null.
        /// </summary>
        public string GetColumnName(int column)
        {
            if (!columnNames.TryGetValue(column, out var name))
            {
                switch (column)
                {
                    case VisibleColumn: return "Visible";
                    case PatternColumn: return "Pattern";

                    default:
                        if (IsDefault(column))
                            name = AllColumns[column];
                        break;
                }
            }
            return name;
        }

        /// <summary>
        /// A null name removes the override, so GetColumnName falls back to the default.
        /// </summary>
        public void SetColumnName(int column, string name)
        {
            if (name == null) columnNames.Remove(column);
            else columnNames[column] = name;
        }
        /// <summary>
        /// Flattens each layer's stored overrides into (column, text) pairs; thickness overrides
        /// are not included because they live in thiknesses.
        /// </summary>
        public IEnumerable<Tuple<BoardLayer, IEnumerable<Tuple<int, string>>>> LayerTableValues => tableLayerValues.Values.Select(i => new Tuple<BoardLayer, IEnumerable<Tuple<int, string>>>(i.Item1, i.Item2.Select(t => Tuple.Create(t.Key, t.Value))));

        public IEnumerable<BoardLayer> HidedBoardLayers
        {
            get => hidedBoardLayers;
            set
            {
                if (Helper.SequenceEqual(hidedBoardLayers, value)) return;
                // Null is stored as an empty sequence so the getter never returns null; otherwise
                // an array snapshot is kept.
                hidedBoardLayers = value == null ? Enumerable.Empty<BoardLayer>() : value.ToArray();
            }
        }

        /// <summary>
        /// Thickness always comes from GetLayerThickness and ignores stored text. A zero thickness
        /// returns null here, unlike the empty string from GetLayerColumnStringValue. Other columns
        /// use stored text first and then the computed value.
        /// </summary>
        public string GetTableStringValue(BoardLayer layer, int column, Func<double, string> doubleDimensionToStringFnc)
        {
            string value = null;
            if (column == ThicknessColumn)
            {
                double val = GetLayerThickness(layer);
                if (val != 0)
                    value = doubleDimensionToStringFnc(val);
                return value;
            }

            if (tableLayerValues.TryGetValue(layer.Id, out var tuple))
                if (tuple.Item2.TryGetValue(column, out value))
                    return value;

            return GetLayerColumnStringValue(layer, column, doubleDimensionToStringFnc);
        }

        /// <summary>
        /// Thickness text is ignored here; thickness overrides go through SetLayerThickness
        /// instead.
        /// </summary>
        public void SetTableValue(BoardLayer layer, int column, string value)
        {
            if (column == ThicknessColumn)
                return;

            // An entry for the layer is created even when value is null, which leaves an empty
            // override map.
            if (!tableLayerValues.TryGetValue(layer.Id, out var tuple))
            {
                tuple = new Tuple<BoardLayer, Dictionary<int, string>>(layer, new Dictionary<int, string>());
                tableLayerValues.Add(layer.Id, tuple);
            }

            if (value != null)
            {
                tuple.Item2[column] = value;
            }
            else
            {
                tuple.Item2.Remove(column);
            }
        }

        /// <summary>
        /// Resets the name and values only for the currently shown columns, iterating over a
        /// snapshot of them.
        /// </summary>
        public void ClearColumns()
        {
            foreach (var column in ShowedColumns.ToArray())
            {
                ClearColumn(column);
            }
        }

        /// <summary>
        /// Removes the custom header, then clears the column's overrides for every layer that has
        /// an entry in tableLayerValues. A layer with a thickness override but no table entry keeps
        /// that override.
        /// </summary>
        public void ClearColumn(int column)
        {
            SetColumnName(column, null);
            if (column == ThicknessColumn)
            {
                foreach (var layer in tableLayerValues.Values.Select(i => i.Item1).ToArray())
                    SetLayerThickness(layer.Id, null);
                return;
            }

            foreach (var layer in tableLayerValues.Values.Select(i => i.Item1).ToArray())
            {
                SetTableValue(layer, column, null);
            }
        }

        /// <summary>
        /// True for indices 0 to 19, the columns that have a name in AllColumns.
        /// </summary>
        public bool IsDefault(int column) => column >= 0 && column < AllColumns.Length;

        /// <summary>
        /// Builds a new instance and replaces each constructor default with a copy of this
        /// instance's state. Stored and hidden layers are cloned through BoardLayer.Clone, and each
        /// PatternData is rebuilt around its FillStyle.
        /// </summary>
        public LayerStackLogic Clone()
        {
            var stack = new LayerStackLogic();

            stack.tableLayerValues = tableLayerValues.ToDictionary(i => i.Key, i => Tuple.Create(i.Value.Item1.Clone(), i.Value.Item2.ToDictionary(l => l.Key, l => l.Value)));
            stack.columnNames = columnNames.ToDictionary(i => i.Key, i => i.Value);
            // A null showedColumns becomes an empty array in the copy.
            stack.showedColumns = showedColumns != null ? showedColumns.ToArray() : new int[0];
            stack.totalName = totalName;
            stack.totalValue = totalValue;
            stack.patterns = patterns.ToDictionary(i => i.Key, i => new PatternData(i.Value.FillStyle));
            stack.thiknesses = thiknesses.ToDictionary(i => i.Key, i => i.Value);
            stack.hidedBoardLayers = hidedBoardLayers.Select(i => i.Clone()).ToArray();

            return stack;
        }

        /// <summary>
        /// The explicit ICloneable member gives callers of the interface the same copy as the typed
        /// Clone.
        /// </summary>
        object ICloneable.Clone()
        {
            return Clone();
        }

        /// <summary>
        /// Wraps the FillStyle used to draw one kind of layer; it is read-only after construction.
        /// </summary>
        public class PatternData
        {
            public PatternData(FillStyle style)
            {
                FillStyle = style;
            }

            public FillStyle FillStyle { get; private set; }
        }
    }
}
