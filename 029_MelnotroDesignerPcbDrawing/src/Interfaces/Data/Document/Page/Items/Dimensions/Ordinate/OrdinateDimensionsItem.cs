/*
 * Ordinate dimension item that stores a zero anchor, the zero line's length and direction, units,
 * a text transition value, and an ordered list of measured anchors, each paired with its own
 * DimensionAnchorInfo. Property setters store the value and raise a change notification only when
 * it differs. Each anchor list edit raises one DimensionAnchors notification. Anchors are matched
 * by SnapAnchor equality, and AddAnchor is the only way entries are added, so the list holds at
 * most one entry per equal anchor.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.Dimensions;
using System.Linq;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Dimensions.Ordinate
{
	public class OrdinateDimensionsItem : DimensionDocumentItemBase, ICommandUnitsProperties
	{
		/// <summary>
		/// Kept as pairs so each anchor's info is removed together with it.
		/// </summary>
		private readonly System.Collections.Generic.List<System.Tuple<SnapAnchor, DimensionAnchorInfo>> dimensionAnchors = new System.Collections.Generic.List<System.Tuple<SnapAnchor, DimensionAnchorInfo>>();
		private MeasurementSystem units;
		private double zeroLineLength;
		private Vector zeroLineDirection;
		private SnapAnchor zeroDimensionAnchor;
		private double extentionLineTextTransition;

		public OrdinateDimensionsItem(DrawingDocument document)
			: base(document)
		{
		}

		public OrdinateDimensionsItem(int id)
			: base(id)
		{
		}

		public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.OrdinateDimensions;

		public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
		{
			OrdinateDimensionsItem ordinateDimensionsItem = new OrdinateDimensionsItem(document);
			CloneProperties(ordinateDimensionsItem);
			ordinateDimensionsItem.ExtentionLineTextTransition = ExtentionLineTextTransition;
			ordinateDimensionsItem.Units = Units;
			ordinateDimensionsItem.ZeroLineLength = ZeroLineLength;
			ordinateDimensionsItem.ZeroLineDirection = ZeroLineDirection;
			if (ZeroDimensionAnchor != null)
			{
				ordinateDimensionsItem.ZeroDimensionAnchor = ZeroDimensionAnchor.Clone();
			}
			// Each clone must be added before GetDimensionAnchorInfo is called for it, since that
			// lookup requires the anchor to be present; the source info is then copied onto the
			// fresh info that AddAnchor created.
			foreach (System.Tuple<SnapAnchor, DimensionAnchorInfo> dimensionAnchor in dimensionAnchors)
			{
				SnapAnchor snapAnchor = dimensionAnchor.Item1.Clone();
				ordinateDimensionsItem.AddAnchor(snapAnchor);
				dimensionAnchor.Item2.CopyTo(ordinateDimensionsItem.GetDimensionAnchorInfo(snapAnchor));
			}
			return ordinateDimensionsItem;
		}

		public double ExtentionLineTextTransition
		{
			get => extentionLineTextTransition;
			set
			{
				if (!extentionLineTextTransition.Equals(value))
				{
					extentionLineTextTransition = value;
					OnPropertyChanged(System.String.Intern("ExtentionLineTextTransition"));
				}
			}
		}

		public override MeasurementSystem Units
		{
			get => units;
			set
			{
				if (units != value)
				{
					units = value;
					OnPropertyChanged(System.String.Intern("Units"));
				}
			}
		}

		public double ZeroLineLength
		{
			get => zeroLineLength;
			set
			{
				if (!zeroLineLength.Equals(value))
				{
					zeroLineLength = value;
					OnPropertyChanged(System.String.Intern("ZeroLineLength"));
				}
			}
		}

		public Vector ZeroLineDirection
		{
			get => zeroLineDirection;
			set
			{
				if (!zeroLineDirection.Equals(value))
				{
					zeroLineDirection = value;
					OnPropertyChanged(System.String.Intern("ZeroLineDirection"));
				}
			}
		}

		public SnapAnchor ZeroDimensionAnchor
		{
			get => zeroDimensionAnchor;
			set
			{
				// A null current anchor counts as different from any value, so assigning while
				// unset always notifies.
				if (!(zeroDimensionAnchor?.Equals(value) ?? false))
				{
					zeroDimensionAnchor = value;
					OnPropertyChanged(System.String.Intern("ZeroDimensionAnchor"));
				}
			}
		}

		/// <summary>
		/// Deferred projection over the live list, not a snapshot.
		/// </summary>
		public System.Collections.Generic.IEnumerable<SnapAnchor> DimensionAnchors => dimensionAnchors.Select((System.Tuple<SnapAnchor, DimensionAnchorInfo> x) => x.Item1);

		public bool ContainsAnchor(SnapAnchor anchor) => dimensionAnchors.Any((System.Tuple<SnapAnchor, DimensionAnchorInfo> x) => x.Item1.Equals(anchor));

		public void AddAnchor(SnapAnchor anchor)
		{
			if (!ContainsAnchor(anchor))
			{
				dimensionAnchors.Add(System.Tuple.Create(anchor, new DimensionAnchorInfo()));
				OnPropertyChanged(System.String.Intern("DimensionAnchors"));
			}
		}

		public void RemoveAnchor(SnapAnchor anchor)
		{
			int anchorIndex = dimensionAnchors.FindIndex((System.Tuple<SnapAnchor, DimensionAnchorInfo> x) => x.Item1.Equals(anchor));
			if (anchorIndex >= 0)
			{
				dimensionAnchors.RemoveAt(anchorIndex);
				OnPropertyChanged(System.String.Intern("DimensionAnchors"));
			}
		}

		/// <summary>
		/// Keeps the first occurrence of each anchor and drops later repeats, plus any entry equal
		/// to the zero anchor. Example: [A, B, A, Z] with zero anchor Z gives the set {A, B}; the
		/// counts 4 and 2 differ, so A and B are kept, the second A and Z are nulled, and the list
		/// becomes [A, B].
		/// </summary>
		public void RemoveDuplicatedAnchors()
		{
			System.Collections.Generic.HashSet<SnapAnchor> hashSet = DimensionAnchors.ToHashSet();
			hashSet.Remove(ZeroDimensionAnchor);
			// Equal counts mean there are no repeats and no zero anchor in the list, so nothing
			// changes and no notification is raised.
			if (dimensionAnchors.Count != hashSet.Count)
			{
				for (int i = 0; i < dimensionAnchors.Count; i++)
				{
					SnapAnchor item = dimensionAnchors[i].Item1;
					if (hashSet.Contains(item))
					{
						hashSet.Remove(item);
					}
					else
					{
						// Marked null rather than removed so the loop indices stay valid;
						// RemoveAll clears these entries afterward.
						dimensionAnchors[i] = null;
					}
				}
				dimensionAnchors.RemoveAll((System.Tuple<SnapAnchor, DimensionAnchorInfo> x) => x == null);
				OnPropertyChanged(System.String.Intern("DimensionAnchors"));
			}
		}

		/// <summary>
		/// The anchor must be in the list: FindIndex returns -1 otherwise, and the indexer then
		/// throws ArgumentOutOfRangeException.
		/// </summary>
		public DimensionAnchorInfo GetDimensionAnchorInfo(SnapAnchor anchor) => dimensionAnchors[dimensionAnchors.FindIndex((System.Tuple<SnapAnchor, DimensionAnchorInfo> x) => x.Item1.Equals(anchor))].Item2;

		public override void OnControlPointsChanged()
		{
			this.ControlPointsChanged?.Invoke(this);
		}

		public static readonly double Epsilon = 1E-13;

		public event System.Action<OrdinateDimensionsItem> ControlPointsChanged;

		/// <summary>
		/// True when the zero anchor or any measured anchor is of snap type.
		/// </summary>
		public override bool IsSnappedItem()
		{
			if (!(zeroDimensionAnchor?.AnchorType == SnapAnchorType.Snap))
			{
				return DimensionAnchors.Any((SnapAnchor a) => a.AnchorType == SnapAnchorType.Snap);
			}
			return true;
		}
	}
}
