/*
 * Extension methods that give IPCB_LayerSet typed set operations on top of its object-returning
 * Internal_ members. Arguments are converted before the call: a single layer goes in as IV7_Layer,
 * another layer set goes in widened to object, and a TLayerPartitionSet is packed into a
 * TransportSet mask. Each result comes back through an as cast, to IPCB_LayerSet or
 * IPCB_LayerIterator, or wrapped in a new V7_LayerBase. Because the include, exclude and
 * set-algebra methods return a layer set, they can be chained, as in
 * set.IncludeSignalLayers().ExcludeMechanicalLayers(). If a step's result is not the expected
 * type, it comes back as null. The next extension call in the chain then throws a
 * NullReferenceException when it calls an Internal_ member on that null.
 */
using System;
using DXP;
using Incremental = DXP.Incremental;
using System.Linq;
using Melnotro.OM;
using Melnotro.AD.Database;
using Melnotro.AD.Database.Scripting;

namespace PCB
{
	public static  class IPCB_LayerSetHelper
		{
		public static bool Contains(this IPCB_LayerSet pcb_layersetIntf, V7_LayerBase argL)
			{
			IV7_Layer localIntfVar2 = argL;
			bool result = pcb_layersetIntf.Contains(localIntfVar2);
			return result;
			
		}
		/// <summary>
		/// Include and Exclude return the set from the Internal_ call through as, so a null return
		/// means the result was not an IPCB_LayerSet.
		/// </summary>
		public static IPCB_LayerSet Include(this IPCB_LayerSet pcb_layersetIntf, V7_LayerBase argL)
			{
			IV7_Layer localIntfVar2 = argL;
			object result =  pcb_layersetIntf.Internal_Include(localIntfVar2);
			return result as IPCB_LayerSet;
			
		}
		public static IPCB_LayerSet Exclude(this IPCB_LayerSet pcb_layersetIntf, V7_LayerBase argL)
			{
			IV7_Layer localIntfVar2 = argL;
			object result =  pcb_layersetIntf.Internal_Exclude(localIntfVar2);
			return result as IPCB_LayerSet;
			
		}
		public static IPCB_LayerSet Exclude_1(this IPCB_LayerSet pcb_layersetIntf, TLayerPartitionSet argLayerSet)
			{
			// The partition set becomes a bit mask through SetHelper<TLayerPartition>.GetSetMask
			// with the literal 28, and the mask is then wrapped in a TransportSet. EqualTo_1
			// builds its argument the same way, so the two must stay in step if this call changes.
			ITransportSet localIntfVar22 = new TransportSet(SetHelper<TLayerPartition>.GetSetMask(argLayerSet, 28));
			object result =  pcb_layersetIntf.Internal_Exclude_1(localIntfVar22);
			return result as IPCB_LayerSet;
			
		}
		public static IPCB_LayerSet ExcludeAllLayers(this IPCB_LayerSet pcb_layersetIntf)
			{
			object resultIntf = pcb_layersetIntf.Internal_ExcludeAllLayers();
			return resultIntf as IPCB_LayerSet;
			
		}
		/// <summary>
		/// Returns the iterator cast to IPCB_LayerIterator, or null if the object is some other
		/// type.
		/// </summary>
		public static IPCB_LayerIterator LayerIterator(this IPCB_LayerSet pcb_layersetIntf)
			{
			object resultIntf = pcb_layersetIntf.Internal_LayerIterator();
			return resultIntf as IPCB_LayerIterator;
			
		}
		/// <summary>
		/// A result that is not an IV7_Layer still produces a V7_LayerBase, one built around null.
		/// Because new never returns null, callers cannot detect that case by testing the return
		/// value for null.
		/// </summary>
		public static V7_LayerBase GetFirstLayer(this IPCB_LayerSet pcb_layersetIntf)
			{
			object resultIntf = pcb_layersetIntf.Internal_GetFirstLayer();
			return new V7_LayerBase(resultIntf as IV7_Layer);
			
		}
		public static IPCB_LayerSet ExcludeSignalLayers(this IPCB_LayerSet pcb_layersetIntf)
			{
			object resultIntf = pcb_layersetIntf.Internal_ExcludeSignalLayers();
			return resultIntf as IPCB_LayerSet;
			
		}
		public static IPCB_LayerSet ExcludeMechanicalLayers(this IPCB_LayerSet pcb_layersetIntf)
			{
			object resultIntf = pcb_layersetIntf.Internal_ExcludeMechanicalLayers();
			return resultIntf as IPCB_LayerSet;
			
		}
		public static IPCB_LayerSet ExcludeInternalPlaneLayers(this IPCB_LayerSet pcb_layersetIntf)
			{
			object resultIntf = pcb_layersetIntf.Internal_ExcludeInternalPlaneLayers();
			return resultIntf as IPCB_LayerSet;
			
		}
		public static IPCB_LayerSet IncludeSignalLayers(this IPCB_LayerSet pcb_layersetIntf)
			{
			object resultIntf = pcb_layersetIntf.Internal_IncludeSignalLayers();
			return resultIntf as IPCB_LayerSet;
			
		}
		public static IPCB_LayerSet IncludeMiscLayers(this IPCB_LayerSet pcb_layersetIntf)
			{
			object resultIntf = pcb_layersetIntf.Internal_IncludeMiscLayers();
			return resultIntf as IPCB_LayerSet;
			
		}
		public static IPCB_LayerSet IncludeMechanicalLayers(this IPCB_LayerSet pcb_layersetIntf)
			{
			object resultIntf = pcb_layersetIntf.Internal_IncludeMechanicalLayers();
			return resultIntf as IPCB_LayerSet;
			
		}
		public static IPCB_LayerSet IncludeInternalPlaneLayers(this IPCB_LayerSet pcb_layersetIntf)
			{
			object resultIntf = pcb_layersetIntf.Internal_IncludeInternalPlaneLayers();
			return resultIntf as IPCB_LayerSet;
			
		}
		public static IPCB_LayerSet IncludeStandardLayers(this IPCB_LayerSet pcb_layersetIntf)
			{
			object resultIntf = pcb_layersetIntf.Internal_IncludeStandardLayers();
			return resultIntf as IPCB_LayerSet;
			
		}
		public static IPCB_LayerSet IncludeAllLayers(this IPCB_LayerSet pcb_layersetIntf)
			{
			object resultIntf = pcb_layersetIntf.Internal_IncludeAllLayers();
			return resultIntf as IPCB_LayerSet;
			
		}
		public static IPCB_LayerSet Complement(this IPCB_LayerSet pcb_layersetIntf)
			{
			object resultIntf = pcb_layersetIntf.Internal_Complement();
			return resultIntf as IPCB_LayerSet;
			
		}
		/// <summary>
		/// Intersection and Union pass the other set only as an object, and a null argument is
		/// forwarded without a check.
		/// </summary>
		public static IPCB_LayerSet Intersection(this IPCB_LayerSet pcb_layersetIntf, IPCB_LayerSet argLayerSet)
			{
			object argLayerSetcasted = argLayerSet;
			object resultIntf = pcb_layersetIntf.Internal_Intersection(argLayerSetcasted);
			return resultIntf as IPCB_LayerSet;
			
		}
		public static IPCB_LayerSet Union(this IPCB_LayerSet pcb_layersetIntf, IPCB_LayerSet argLayerSet)
			{
			object argLayerSetcasted = argLayerSet;
			object resultIntf = pcb_layersetIntf.Internal_Union(argLayerSetcasted);
			return resultIntf as IPCB_LayerSet;
			
		}
		public static IPCB_LayerSet Replicate(this IPCB_LayerSet pcb_layersetIntf)
			{
			object resultIntf = pcb_layersetIntf.Internal_Replicate();
			return resultIntf as IPCB_LayerSet;
			
		}
		/// <summary>
		/// EqualTo compares against another layer set, while EqualTo_1 compares against a partition
		/// set given as a TransportSet mask.
		/// </summary>
		public static bool EqualTo(this IPCB_LayerSet pcb_layersetIntf, IPCB_LayerSet argLayerSet)
			{
			object argLayerSetcasted = argLayerSet;
			bool result = pcb_layersetIntf.EqualTo(argLayerSetcasted);
			return result;
			
		}
		public static bool EqualTo_1(this IPCB_LayerSet pcb_layersetIntf, TLayerPartitionSet argLayerSet)
			{
			ITransportSet localIntfVar74 = new TransportSet(SetHelper<TLayerPartition>.GetSetMask(argLayerSet, 28));
			bool result = pcb_layersetIntf.EqualTo_1(localIntfVar74);
			return result;
			
		}
		}
}
