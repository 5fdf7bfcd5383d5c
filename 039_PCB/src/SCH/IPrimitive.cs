using DXP;

namespace SCH
{
	/// <remarks>
	/// A waveform (DataPoints) that is part of an EDIF IO file. This interface extends the IDesignator interface. Designer
	/// generic properties are not nessesary for this interface.
	/// </remarks>
	public interface IPrimitive
	{
		int Internal_GetProperty_ViewablePrimitiveId();
		/// <remarks>
		/// Used for edits done by the user (via edit-mode-core scripts) in the workspace. Issue Graphically_Invalidate to
		/// make the visual changes effective after the change of the BoundingRect property.
		/// <br>Utility: Only use when writing a Schematic "Edit P-CORE" Plugin Module.
		/// </remarks>
		void SetProperty_BoundingRect(DXP.IRect argValue);
		/// <remarks>
		/// Used for edits done by the user (via edit-mode-core scripts) in the workspace. Issue Graphically_Invalidate to
		/// make the visual changes effective after the change of the BoundingRect property.
		/// <br>Utility: Only use when writing a Schematic "Edit P-CORE" Plugin Module.
		/// </remarks>
		object Internal_GetProperty_BoundingRect();
	}
	/// <summary>
	/// Converts primitive identifiers and bounding rectangles between host objects and DXP types.
	/// </summary>
	public static class IPrimitiveHelper
	{
		public static TViewablePrimitiveId GetProperty_ViewablePrimitiveId(this IPrimitive primitiveIntf)
		{
			int retValInt = primitiveIntf.Internal_GetProperty_ViewablePrimitiveId();
			// Any integer the host returns converts without error, including ones with no named
			// TViewablePrimitiveId value.
			return (TViewablePrimitiveId) retValInt;
		}

		/// <remarks>
		/// Used for edits done by the user (via edit-mode-core scripts) in the workspace. Issue Graphically_Invalidate to
		/// make the visual changes effective after the change of the BoundingRect property.
		/// <br>Utility: Only use when writing a Schematic "Edit P-CORE" Plugin Module.
		/// </remarks>
		public static void SetProperty_BoundingRect(this IPrimitive primitiveIntf, DXP.Rect argValue)
		{
			// Relies on DXP.Rect converting to DXP.IRect. Changing the rectangle does not redraw
			// it; Graphically_Invalidate must still be issued afterwards.
			DXP.IRect argValueObj = argValue;
			primitiveIntf.SetProperty_BoundingRect(argValueObj);
		}

		/// <remarks>
		/// Used for edits done by the user (via edit-mode-core scripts) in the workspace. Issue Graphically_Invalidate to
		/// make the visual changes effective after the change of the BoundingRect property.
		/// <br>Utility: Only use when writing a Schematic "Edit P-CORE" Plugin Module.
		/// </remarks>
		public static DXP.Rect GetProperty_BoundingRect(this IPrimitive primitiveIntf)
		{
			object retObj = primitiveIntf.Internal_GetProperty_BoundingRect();
			// If the host result is not a DXP.IRect, a null is passed to the DXP.Rect constructor,
			// so its handling of null decides the outcome.
			return new DXP.Rect(retObj as DXP.IRect);
		}
	}
}
