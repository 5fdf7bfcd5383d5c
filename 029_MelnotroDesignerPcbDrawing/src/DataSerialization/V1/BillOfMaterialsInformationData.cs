/*
 * Converts a bill-of-materials information object to and from its version-1 data-contract form.
 * Saving writes the board and project component lists, the variants, the current data sets and a
 * last-update date. Loading prefers the data-set list, then the older tuple list, and otherwise
 * rebuilds data sets from the stored component lists. The rebuild filters components per variant,
 * groups them by the environment's group pattern and numbers the groups. It relies on the
 * environment field that ToObject sets before anything else runs.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Board.DataRetreival;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;
using EDP;

using BomExtensions = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials.BomExtensions;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
	/// <summary>
	/// Serialized under the contract name BillOfMaterialsInformation rather than the class name.
	/// </summary>
	[DataContract(Name = "BillOfMaterialsInformation")]
	internal class BillOfMaterialsInformationData : DrawingDocumentObjectBaseData
	{
		/// <summary>
		/// Set at the start of ToObject and read by GetBomGroupsFromComponentList, so the rebuild
		/// helpers work only during a ToObject call.
		/// </summary>
		private IFillObjectEnvironment environment;

		/// <summary>
		/// ToData fills this from the project list when the board data can't be composed, and
		/// leaves it null only when neither source yields data.
		/// </summary>
		[DataMember]
		public IEnumerable<BoardComponentData> BoardComponents { get; set; }

		[DataMember]
		public IEnumerable<BoardComponentData> ProjectComponents { get; set; }

		/// <summary>
		/// ToData never sets this, so it is filled only when reading data written elsewhere.
		/// </summary>
		[DataMember]
		public IEnumerable<BoardComponentData> ActiveBomComponents { get; set; }

		[DataMember]
		public IEnumerable<VariantData> Variants { get; set; }

		/// <summary>
		/// Tuples of data source, variant name and groups; read only when BomData2 is null, and
		/// ToData never writes it.
		/// </summary>
		[DataMember, ObsoleteV18]
		public IEnumerable<Tuple<BomDataSourceData, string, BomGroupData[]>> BomData { get; set; }

		[DataMember]
		public IEnumerable<BomDataSetData> BomData2 { get; set; }

		/// <summary>
		/// DateTime.MinValue when the board has no update date; ToObject passes it to
		/// AddUpdateDate.
		/// </summary>
		[DataMember, ObsoleteV19]
		public DateTime LastUpdate { get; set; }

		public static BillOfMaterialsInformationData ToData(BillOfMaterialsInformation obj, IFillDataEnvironment environment)
		{
			// Each list falls back to the other: if the board source fails but the project source
			// succeeds, both properties get the project list.
			var bomBoard = TryComposeLegacyComponents(BomDataSource.Board, obj, environment);
			var bomProject = TryComposeLegacyComponents(BomDataSource.Project, obj, environment);
			return new BillOfMaterialsInformationData()
			{
				BoardComponents = bomBoard ?? bomProject,
				ProjectComponents = bomProject ?? bomBoard,
				BomData2 = obj.BomData.DataSets.Select(d => BomDataSetData.FromObject(d)),
				Variants = obj.Variants?.Select(VariantData.FromObject).ToArray() ?? Enumerable.Empty<VariantData>(),
				LastUpdate = environment.SourceDocument.BoardData.LastUpdate ?? DateTime.MinValue,
			};
		}

		private static IEnumerable<BoardComponentData> TryComposeLegacyComponents(BomDataSource dataSource, BillOfMaterialsInformation bomInformation, IFillDataEnvironment environment)
		{
			// The document's shared BOM view options, passed through Modified with the requested
			// data source; a failed TryGetData returns null so ToData can fall back.
			var options = BillOfMaterialsView.GetCommonSharedOptions(environment.SourceDocument).Modified(null, null, dataSource);
			if (!bomInformation.TryGetData(options, out var bomData))
				return null;

			// Flattens every row's components into one sequence, so the row grouping is lost and
			// has to be rebuilt on load.
			return bomData.Rows.SelectMany(bomRow => bomRow.Components, (bomRow, component) => component.ToData());
		}

		private BomItemParametersDictionary ExtractParameters(IEnumerable<BoardComponent> source, int index)
		{
			// An empty group yields a dictionary with no values.
			var values = new List<BomItemParametersDictionary.Value>();
			if (source.Any())
			{
				// Apart from Index, Quantity and Designator, every column takes the first
				// component's value, relying on the grouping to make members share them.
				var firstComponent = source.First();
				values.Add(new BomItemParametersDictionary.Value(new BomColumn(BomColumnType.Index), BomExtensions.GetItemStringValue(index, BomColumnType.Index, index, null)));
				// Quantity is the group's size: a group of three components passes 3 to
				// GetItemStringValue.
				values.Add(new BomItemParametersDictionary.Value(new BomColumn(BomColumnType.Quantity), BomExtensions.GetItemStringValue(source.Count(), BomColumnType.Quantity, index, null)));
				values.Add(new BomItemParametersDictionary.Value(new BomColumn(BomColumnType.Pattern), BomExtensions.GetItemStringValue(firstComponent.Pattern, BomColumnType.Pattern, index, null)));
				// Designator receives every member's designator, not just the first.
				values.Add(new BomItemParametersDictionary.Value(new BomColumn(BomColumnType.Designator), BomExtensions.GetItemStringValue(source.Select(x => x.Designator), BomColumnType.Designator, index, null)));
				values.Add(new BomItemParametersDictionary.Value(new BomColumn(BomColumnType.Comment), BomExtensions.GetItemStringValue(firstComponent.Comment, BomColumnType.Comment, index, null)));
				values.Add(new BomItemParametersDictionary.Value(new BomColumn(BomColumnType.Description), BomExtensions.GetItemStringValue(firstComponent.Description, BomColumnType.Description, index, null)));
				values.Add(new BomItemParametersDictionary.Value(new BomColumn(BomColumnType.ComponentKind), BomExtensions.GetItemStringValue(firstComponent.ComponentKind, BomColumnType.ComponentKind, index, null)));
				values.Add(new BomItemParametersDictionary.Value(new BomColumn(BomColumnType.Pins), BomExtensions.GetItemStringValue(firstComponent.Pins, BomColumnType.Pins, index, null)));
				values.Add(new BomItemParametersDictionary.Value(new BomColumn(BomColumnType.SourceLibReference), BomExtensions.GetItemStringValue(firstComponent.SourceLibReference, BomColumnType.SourceLibReference, index, null)));
				values.Add(new BomItemParametersDictionary.Value(new BomColumn(BomColumnType.DefaultPcb3DModel), BomExtensions.GetItemStringValue(firstComponent.DefaultPcb3DModel, BomColumnType.DefaultPcb3DModel, index, null)));
				values.Add(new BomItemParametersDictionary.Value(new BomColumn(BomColumnType.ItemGuid), BomExtensions.GetItemStringValue(firstComponent.ItemGuid, BomColumnType.ItemGuid, index, null)));
				values.Add(new BomItemParametersDictionary.Value(new BomColumn(BomColumnType.VaultGuid), BomExtensions.GetItemStringValue(firstComponent.VaultGuid, BomColumnType.VaultGuid, index, null)));
				values.Add(new BomItemParametersDictionary.Value(new BomColumn(BomColumnType.RevisionGuid), BomExtensions.GetItemStringValue(firstComponent.RevisionGuid, BomColumnType.RevisionGuid, index, null)));
				values.Add(new BomItemParametersDictionary.Value(new BomColumn(BomColumnType.DesignItemId), BomExtensions.GetItemStringValue(firstComponent.DesignItemId, BomColumnType.DesignItemId, index, null)));
				values.Add(new BomItemParametersDictionary.Value(new BomColumn(BomColumnType.Height), BomExtensions.GetItemStringValue(firstComponent.Height, BomColumnType.Height, index, null)));
				values.Add(new BomItemParametersDictionary.Value(new BomColumn(BomColumnType.Rotation), BomExtensions.GetItemStringValue(firstComponent.Rotation, BomColumnType.Rotation, index, null)));
			}
			return new BomItemParametersDictionary(values, true);
		}

		private IEnumerable<IEnumerable<BoardComponent>> GetGroupedComponents(IEnumerable<BoardComponent> components, IEnumerable<BomColumn> group)
		{
			// Groups by a key built from each component and the grouping columns, then orders the
			// groups by the designator of the component held in each key.
			return components.GroupBy(i => new ComponentGroupingKey(i, group), i => i).OrderBy(g => g.Key.Component.Designator);
		}

		private List<ExplicitlyParameterizedBomGroup> GetBomGroupsFromComponentList(IEnumerable<BoardComponent> list, string variantName, VariantFinder finder)
		{
			// Reads the environment set by ToObject; calling this before ToObject fails on the
			// null field.
			var groupPattern = environment.GroupPattern.Select(data => data.ToObject()).ToList();
			var result = new List<ExplicitlyParameterizedBomGroup>();
			int index = 0;
			// Keeps only components the finder shows in this variant, matching by the
			// variant-decorated designator built from designator and source unique id.
			foreach (var group in GetGroupedComponents(list.Where(x => finder.IsShowInVariant(
				BoardRetrievalHelper.GetVariantDecoratedDesignator(x.Designator, x.SourceUniqueId), variantName)), groupPattern))
			{
				// Pre-increment numbers groups from 1, so the first group's Index is 1, not 0.
				var item = new ExplicitlyParameterizedBomGroup(group, ExtractParameters(group, ++index));
				// Groups rebuilt from component lists have no line number, so that column is
				// marked unsupported.
				item.SetDoesNotSupport(BomColumn.LineNumber.BomColumnType);
				result.Add(item);
			}
			return result;
		}

		private BomDataSet GetBomData(BomOptions options, VariantFinder finder, BomDataContainer17 oldData)
		{
			IEnumerable<ExplicitlyParameterizedBomGroup> rows;
			switch (options.DataSource)
			{
				case BomDataSource.Board:
					rows = GetBomGroupsFromComponentList(oldData.BoardComponents, options.Variant, finder);
					break;

				case BomDataSource.Project:
					// Checks the deserialized property but reads the converted list from oldData;
					// when the project list is empty, the board list is used instead.
					if (ProjectComponents.Any())
					{
						rows = GetBomGroupsFromComponentList(oldData.ProjectComponents, options.Variant, finder);
					}
					else
					{
						if (BoardComponents != null && BoardComponents.Any())
							rows = GetBomGroupsFromComponentList(oldData.BoardComponents, options.Variant, finder);
						else
							rows = Enumerable.Empty<ExplicitlyParameterizedBomGroup>();
					}
					break;

				case BomDataSource.ActiveBom:
					rows = GetBomGroupsFromComponentList(oldData.ActiveBomComponents, options.Variant, finder);
					break;

				// Unknown data sources produce a data set with no rows.
				default:
					rows = Enumerable.Empty<ExplicitlyParameterizedBomGroup>();
					break;
			}
			return new BomDataSet(options, rows);
		}

		private void AddVariantBomOptions(List<BomOptions> options, string variantName)
		{
			// One option is added per stored component list, so data sets exist only for sources
			// that were saved.
			if (BoardComponents != null)
				options.Add(new BomOptions(BomDataSource.Board, variantName));

			if (ProjectComponents != null)
				options.Add(new BomOptions(BomDataSource.Project, variantName));

			if (ActiveBomComponents != null)
				options.Add(new BomOptions(BomDataSource.ActiveBom, variantName));
		}

		private void ConvertBomFrom17(BillOfMaterialsInformation obj)
		{
			obj.BomData.Clear();
			var allVariantOptions = new List<BomOptions>();
			// The empty name is the default variant, the same name ToObject gives to "[All
			// Variants]" in the tuple form.
			AddVariantBomOptions(allVariantOptions, "");
			if (Variants != null)
			{
				foreach (var variant in Variants)
				{
					AddVariantBomOptions(allVariantOptions, variant.Name);
				}
			}

			// With no stored component lists, BomData stays cleared.
			if (allVariantOptions.Any())
			{
				// The finder is always built from the board components, whatever data source is
				// later requested.
				var finder = new VariantFinder(BoardComponents.Select(x => x.ToObject()), obj.Variants, environment.FillingDocument.DocumentOptions);
				// These are deferred queries, so the components are converted each time a
				// GetBomData call enumerates them.
				var context = new BomDataContainer17()
				{
					BoardComponents = BoardComponents?.Select(x => x.ToObject()),
					ProjectComponents = ProjectComponents?.Select(x => x.ToObject()),
					ActiveBomComponents = ActiveBomComponents?.Select(x => x.ToObject()),
				};
				// GetBomData is called with each collected option to produce that option's data
				// set.
				obj.BomData.Update(allVariantOptions, o => GetBomData(o, finder, context));
			}
		}

		public BillOfMaterialsInformation ToObject(IFillObjectEnvironment environment)
		{
			// Must run first: the ConvertBomFrom17 path reads this field.
			this.environment = environment;
			var result = new BillOfMaterialsInformation
			{
				Variants = Variants?.Select(v => v.ToObject()).ToArray() ?? Enumerable.Empty<Contracts.Variant>()
			};
			IEnumerable<BomDataSet> data = null;
			// BomData2 takes precedence over the older tuple form when both are present.
			if (BomData2 != null)
			{
				data = BomData2.Select(d => d.ToObject());
			}
			else if (BomData != null)
			{
				data = BomData.Select(t => new
				{
					t,
					variant = (t.Item2 == "[All Variants]") ? "" : t.Item2,
				})
				.Select(a => new { a.t, options = new BomOptions(a.t.Item1.ToObject(), a.variant) })
				.Select(a => new { a.options, rows = a.t.Item3.Select(r => r.ToObject()) })
				.Select(a => new BomDataSet(a.options, a.rows));
			}

			if (data != null)
			{
				// Keyed by each data set's origin options, then replayed into BomData through
				// Update so each option maps to its stored set.
				var dataDictionary = data.ToDictionarySafe(ds => ds.OriginOptions, ds => ds, false);
				result.BomData.Clear();
				result.BomData.Update(dataDictionary.Keys, options => dataDictionary[options]);
			}
			else
			{
				// Neither data-set form is present, so data sets are rebuilt from the component
				// lists.
				ConvertBomFrom17(result);
			}
			// Runs on every load path, including the DateTime.MinValue default.
			environment.AddUpdateDate(LastUpdate);

			return result;
		}
	}
}
