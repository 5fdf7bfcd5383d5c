/*
 * Exposes the grid, background and foreground colours of document options as plain int getters and
 * setters, each forwarding to one underlying call without conversion.
 */
namespace SCH
{
	public static class IDocumentOptionsHelper
	{
		public static int GetProperty_GridColor
		(
			this IDocumentOptions documentoptionsIntf
		) 
		{
			// Colours travel as raw int values; no packing or range check happens here, so the
			// options object receives exactly the value that is set.
			return (documentoptionsIntf.Internal_GetProperty_GridColor());
		}

		public static int GetProperty_BackgroundColor
		(
			this IDocumentOptions documentoptionsIntf
		) 
		{
			return (documentoptionsIntf.Internal_GetProperty_BackgroundColor());
		}

		public static int GetProperty_ForegroundColor
		(
			this IDocumentOptions documentoptionsIntf
		) 
		{
			return (documentoptionsIntf.Internal_GetProperty_ForegroundColor());
		}

		public static void SetProperty_GridColor
		(
			this IDocumentOptions documentoptionsIntf,
			int argValue
		) 
		{
			documentoptionsIntf.SetProperty_GridColor(argValue); 
		}

		public static void SetProperty_BackgroundColor
		(
			this IDocumentOptions documentoptionsIntf,
			int argValue
		) 
		{
			documentoptionsIntf.SetProperty_BackgroundColor(argValue); 
		}

		public static void SetProperty_ForegroundColor
		(
			this IDocumentOptions documentoptionsIntf,
			int argValue
		) 
		{
			documentoptionsIntf.SetProperty_ForegroundColor(argValue); 
		}
	}
}
