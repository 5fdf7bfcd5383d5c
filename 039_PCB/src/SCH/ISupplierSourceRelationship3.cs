namespace SCH
{
	/// <summary>
	/// Provides an interface for accessing the Supplier-Source pair and Supplier life-cycle information.
	/// </summary>
	public interface ISupplierSourceRelationship3
	{
		/// <summary>
		/// Supplier life-cycle status ID as enum.
		/// </summary>
		int Internal_GetState_LifeCycleStatusID();
	}
	/// <summary>
	/// Maps the host's integer life-cycle status onto TSupplierLifecycleStatusID.
	/// </summary>
	public static class ISupplierSourceRelationship3Helper
	{
		/// <summary>
		/// Supplier life-cycle status ID as enum.
		/// </summary>
		public static TSupplierLifecycleStatusID GetState_LifeCycleStatusID(this ISupplierSourceRelationship3 suppliersourcerelationship3Intf)
		{
			int retValInt = suppliersourcerelationship3Intf.Internal_GetState_LifeCycleStatusID();
			// Unknown status codes become unnamed enumeration values and are never rejected here.
			return (TSupplierLifecycleStatusID) retValInt;
		}
	}
}
