/*
 * Typed access to the harness parts associated with an owner: getters narrow the untyped Internal_
 * results to ISch_HarnessComponent with as, and setters upcast the part to Object before
 * forwarding.
 */
using System;

using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class ISch_HarnessAssociatedPartsOwnerHelper
	{
		
		/// <summary>
		/// argIndex is forwarded without any bounds check here.
		/// </summary>
		public static ISch_HarnessComponent GetAssociatedPart(this ISch_HarnessAssociatedPartsOwner sch_harnessassociatedpartsownerIntf, int argIndex)
		{
			return (sch_harnessassociatedpartsownerIntf.Internal_GetAssociatedPart(argIndex) as ISch_HarnessComponent);
		}
		public static ISch_HarnessComponent GetFirstAssociatedPart(this ISch_HarnessAssociatedPartsOwner sch_harnessassociatedpartsownerIntf)
		{
			return (sch_harnessassociatedpartsownerIntf.Internal_GetFirstAssociatedPart() as ISch_HarnessComponent);
		}
		/// <summary>
		/// The bool from the untyped call is returned unchanged; this helper adds no checks of its
		/// own.
		/// </summary>
		public static bool SetAssociatedPart(this ISch_HarnessAssociatedPartsOwner sch_harnessassociatedpartsownerIntf, int argIndex, ISch_HarnessComponent argPart)
		{
			Object i = argPart;
			return sch_harnessassociatedpartsownerIntf.SetAssociatedPart(argIndex, i);
		}
		public static bool SetFirstAssociatedPart(this ISch_HarnessAssociatedPartsOwner sch_harnessassociatedpartsownerIntf, ISch_HarnessComponent argPart)
		{
			Object i = argPart;
			return sch_harnessassociatedpartsownerIntf.SetFirstAssociatedPart(i);
		}
		/// <summary>
		/// Unlike SetAssociatedPart, this takes no index, so the untyped call alone decides where
		/// the part is placed.
		/// </summary>
		public static bool AddAssociatedPart(this ISch_HarnessAssociatedPartsOwner sch_harnessassociatedpartsownerIntf, ISch_HarnessComponent argPart)
		{
			Object i = argPart;
			return sch_harnessassociatedpartsownerIntf.AddAssociatedPart(i);
		}
	}
}
