/*
 * Describes a required part choice by a name string and three flags, Visible, IsReadOnly and
 * IsInternalID. Each is a Get/Set pair that the IDispatch host resolves by DispId.
 */
using System;
using System.Runtime.InteropServices;

namespace ComponentLib
{
   [
      InterfaceType(ComInterfaceType.InterfaceIsIDispatch),
      Guid("00020400-0000-0000-C000-000000000046")
   ] 
	public interface IRequiredPartChoice : IAbstractObject
	{
		[
			DispId(515065)
		]
		string GetName();

		[
			DispId(515066)
		]
		void SetName(string argValue);

		[
			DispId(515067)
		]
		bool GetVisible();

		[
			DispId(515068)
		]
		void SetVisible(bool argValue);

		[
			DispId(515071)
		]
		bool GetIsReadOnly();

		[
			DispId(515072)
		]
		void SetIsReadOnly(bool argValue);

		[
			DispId(515243)
		]
		bool GetIsInternalID();

		[
			DispId(515244)
		]
		void SetIsInternalID(bool argValue);
	}
}
