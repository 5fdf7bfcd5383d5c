/*
 * Describes a required parameter: name, unit, type, default value and definition type and GUID as
 * strings, and Visible, IsRequired, IsReadOnly and FromTemplate as boolean Get/Set pairs. Each
 * member is bound through IDispatch by its DispId, so changing a number breaks the call.
 */
using System;
using System.Runtime.InteropServices;

namespace ComponentLib
{
   [
      InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
      Guid("00020400-0000-0000-C000-000000000046")
   ] 
	public interface IRequiredParameter : IAbstractObject
	{
		[
			DispId(510547)
		]
		string GetParameterName();

		[
			DispId(510548)
		]
		void SetParameterName(string argValue);

		[
			DispId(510549)
		]
		string GetParameterUnit();

		[
			DispId(510550)
		]
		void SetParameterUnit(string argValue);

		[
			DispId(510672)
		]
		bool GetVisible();

		[
			DispId(510673)
		]
		void SetVisible(bool argValue);

		[
			DispId(510733)
		]
		bool GetIsRequired();

		[
			DispId(510734)
		]
		void SetIsRequired(bool argValue);

		[
			DispId(513454)
		]
		string GetParameterType();

		[
			DispId(513455)
		]
		void SetParameterType(string argValue);

		[
			DispId(513973)
		]
		bool GetIsReadOnly();

		[
			DispId(513974)
		]
		void SetIsReadOnly(bool argValue);

		[
			DispId(513975)
		]
		bool GetFromTemplate();

		[
			DispId(513976)
		]
		void SetFromTemplate(bool argValue);

		[
			DispId(514089)
		]
		string GetDefaultValue();

		[
			DispId(514090)
		]
		void SetDefaultValue(string argValue);

		/// <summary>
		/// Has no Get prefix and no matching setter, so the system flag can only be read through
		/// this interface.
		/// </summary>
		[
			DispId(515305)
		]
		bool IsSystemParameter();

		[
			DispId(526871)
		]
		string GetDefinitionType();

		/// <summary>
		/// The definition setters have lower DispIds than their getters; IDispatch binds by number,
		/// not by order.
		/// </summary>
		[
			DispId(526870)
		]
		void SetDefinitionType(string argValue);

		[
			DispId(526872)
		]
		string GetDefinitionGUID();

		[
			DispId(526869)
		]
		void SetDefinitionGUID(string argValue);
	}
}
