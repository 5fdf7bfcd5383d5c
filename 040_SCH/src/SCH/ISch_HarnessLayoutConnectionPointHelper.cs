/*
 * Typed accessors for a harness layout connection point. Style crosses the untyped interface as an
 * int and is cast back without range checking; connected bundles and connectors are fetched by
 * index and narrowed with as, so mismatches give null; AddConnector narrows the object the
 * internal call returns in the same way.
 */
using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class ISch_HarnessLayoutConnectionPointHelper
	{
		
		public static void SetState_Style(this ISch_HarnessLayoutConnectionPoint sch_harnesslayoutconnectionpointIntf, THarnessLayoutConnectionPointStyle argStyle)
		{
			int i = (int)argStyle;
			sch_harnesslayoutconnectionpointIntf.SetState_Style(i);
		}
		public static THarnessLayoutConnectionPointStyle GetState_Style(this ISch_HarnessLayoutConnectionPoint sch_harnesslayoutconnectionpointIntf)
		{
			return (THarnessLayoutConnectionPointStyle)(sch_harnesslayoutconnectionpointIntf.Internal_GetState_Style());
		}
		/// <summary>
		/// argIndex is not bounds-checked here.
		/// </summary>
		public static ISch_HarnessBundle GetState_ConnectedSchBundle(this ISch_HarnessLayoutConnectionPoint sch_harnesslayoutconnectionpointIntf, int argIndex)
		{
			return (sch_harnesslayoutconnectionpointIntf.Internal_GetState_ConnectedSchBundle(argIndex) as ISch_HarnessBundle);
		}
		public static ISch_HarnessLayoutConnectionPointConnector GetState_Connector(this ISch_HarnessLayoutConnectionPoint sch_harnesslayoutconnectionpointIntf, int argIndex)
		{
			return (sch_harnesslayoutconnectionpointIntf.Internal_GetState_Connector(argIndex) as ISch_HarnessLayoutConnectionPointConnector);
		}
		/// <summary>
		/// The connector is identified by its unique-ID string; a null result can mean either that
		/// nothing was returned or that the object was not a connector.
		/// </summary>
		public static ISch_HarnessLayoutConnectionPointConnector AddConnector(this ISch_HarnessLayoutConnectionPoint sch_harnesslayoutconnectionpointIntf, string argConnectorUniqueId)
		{
			return (sch_harnesslayoutconnectionpointIntf.Internal_AddConnector(argConnectorUniqueId) as ISch_HarnessLayoutConnectionPointConnector);
		}
		/// <summary>
		/// Colours are plain ints; the (int) cast is an identity conversion, so the value passes
		/// through unchanged.
		/// </summary>
		public static void SetState_BorderColor(this ISch_HarnessLayoutConnectionPoint sch_harnesslayoutconnectionpointIntf, int argColor)
		{
			int i = (int)argColor;
			sch_harnesslayoutconnectionpointIntf.SetState_BorderColor(i);
		}
		public static int GetState_BorderColor(this ISch_HarnessLayoutConnectionPoint sch_harnesslayoutconnectionpointIntf)
		{
			return (sch_harnesslayoutconnectionpointIntf.Internal_GetState_BorderColor());
		}
	}
}
