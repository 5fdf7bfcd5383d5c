/*
 * Late-bound COM contract that reads supplier, manufacturer, RoHS, provider and part data as
 * strings. It also holds a list of supporting-document ids that is read by count and index.
 */
using System;
using System.Runtime.InteropServices;

namespace EDP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface ISourceRelationship
	{
		[DispId(501696)]
		string GetState_SupplierName();

		[DispId(501697)]
		string GetState_SupplierPartNumber();

		[DispId(501698)]
		string GetState_ManufacturerName();

		[DispId(501699)]
		string GetState_ManufacturerPartNumber();

		[DispId(501700)]
		string GetState_RoHS();

		/// <summary>
		/// Read this count first, then call GetState_SupportingDocumentIdAt with argi inside it.
		/// </summary>
		[DispId(501701)]
		int GetState_SupportingDocumentsIdsCount();

		[DispId(501702)]
		string GetState_SupportingDocumentIdAt(int argi);

		[DispId(508203)]
		string GetState_SupplierSource();

		[DispId(513720)]
		string GetState_ProviderName();

		[DispId(513722)]
		string GetState_PartId();

		[DispId(513773)]
		string GetState_ProviderGUID();

		[DispId(513941)]
		string GetState_SupplierPartNumberAlias();
	}
}
