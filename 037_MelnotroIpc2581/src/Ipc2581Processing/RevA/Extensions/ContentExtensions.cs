/*
 * Find-or-create accessors for the dictionary standard, step references, layer references and BOM
 * references on the Content element, plus AddPCB, which records one board's step and layer names
 * there. Each accessor attaches the object it creates, so later calls return that same object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA.Extensions
{
	public static class ContentExtensions
	{
		/// <summary>
		/// Units are taken from InternalMeasure.DimensionStyle only when the dictionary is first
		/// created, so an existing dictionary keeps its units. A style other than Metric or
		/// Imperial throws before DictionaryStandard is assigned.
		/// </summary>
		public static DictionaryStandardType SafeGetDictionaryStandardType(this ContentType content)
		{
			DictionaryStandardType standardType = content.DictionaryStandard;
			if (standardType == null)
			{
				standardType = new DictionaryStandardType();
				switch (InternalMeasure.DimensionStyle)
				{
					case EDimensionStyle.Metric:
						standardType.units = unitsType.MILLIMETER;
						break;
					case EDimensionStyle.Imperial:
						standardType.units = unitsType.INCH;
						break;
					default:
						throw new Exception(string.Format("Unexpected dimension style: {0}", InternalMeasure.DimensionStyle));
				}
				content.DictionaryStandard = standardType;
			}
			return content.DictionaryStandard;
		}

		public static List<StepRefType> SafeGetStepRefs(this ContentType content)
		{
			List<StepRefType> stepRefs = content.StepRefs;
			if (stepRefs == null)
			{
				stepRefs = new List<StepRefType>();
				content.StepRefs = stepRefs;
			}
			return stepRefs;
		}

		public static List<LayerRefType> SafeGetLayerRefs(this ContentType content)
		{
			List<LayerRefType> layerRefs = content.LayerRefs;
			if (layerRefs == null)
			{
				layerRefs = new List<LayerRefType>();
				content.LayerRefs = layerRefs;
			}
			return layerRefs;
		}

	    /// <summary>
	    /// A step reference is added on every call, even when that name is already listed. Layer
	    /// references are added only for names not yet present, so boards that share layer names
	    /// produce one reference per name.
	    /// </summary>
	    public static void AddPCB(this ContentType content, Board board)
	    {
            content.SafeGetStepRefs().Add(new StepRefType { name = board.Name });
            List<LayerRefType> layerRefs = content.SafeGetLayerRefs();
            layerRefs.AddRange(board.Layers.Where(e => layerRefs.All(i => i.Name != e.Name)).Select(e => new LayerRefType { Name = e.Name }));
        }

        public static List<BomRefType> SafeGetBomRefs(this ContentType content)
		{
			List<BomRefType> bomRefs = content.BomRefs;
			if (bomRefs == null)
			{
				bomRefs = new List<BomRefType>();
				content.BomRefs = bomRefs;
			}
			return bomRefs;
		}

        /// <summary>
        /// Looks up a reference by name and appends a new one only when none matches, so each name
        /// maps to one entry.
        /// </summary>
        public static BomRefType SafeGetBomRef(this ContentType content, string bomRefName)
		{
			List<BomRefType> bomRefs = content.SafeGetBomRefs();
			var bomRef =  bomRefs.FirstOrDefault(i => i.name == bomRefName);
			if (bomRef == null)
			{
				bomRef = new BomRefType {name = bomRefName};
				bomRefs.Add(bomRef);
			}
			return bomRef;
		}
	}
}
