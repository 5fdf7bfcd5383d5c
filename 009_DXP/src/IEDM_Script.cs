/*
 * Declares a late-bound COM script with members to start an identified atomic group; to add,
 * update and delete folders, items, revisions, naming schemes and life-cycle definitions; to read
 * group identifiers back by index; and to set and read a timeout. Each member is reached through
 * IDispatch by its DispId, so the numbers, not the names or their order, must match the COM side.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP
{
	[Guid("00020400-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
	public interface IEDM_Script
	{
		[DispId(1714)]
		void StartAtomicGroup(string argGroupIdentifier);

		/// <summary>
		/// The object parameters are typed only as object, so the compiler checks nothing about
		/// what is passed and any type mismatch surfaces only at call time.
		/// </summary>
		[DispId(1715)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void AddFolder(object argFolder);

		[DispId(1716)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void AddItem(object argItem, object argItemRevision);

		[DispId(1717)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void AddItemLink(object argItemLink);

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(1718)]
		void AddRevisionNamingScheme(object argRevisionNamingScheme);

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(1719)]
		void AddLifeCycleDefinition(object argLifeCycleDefinition);

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(1720)]
		void AddItemRevision(object argItemRevision);

		[DispId(1721)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void UpdateFolder(object argFolder);

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(1722)]
		void UpdateItemRevision(object argItemRevision);

		[DispId(1723)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void UpdateRevisionNamingScheme(object argRevisionNamingScheme);

		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(1724)]
		void UpdateLifeCycleDefinition(object argDefinition);

		/// <summary>
		/// Deletions take the target's GUID as a string rather than the object itself, unlike the
		/// add and update members.
		/// </summary>
		[DispId(1725)]
		void DeleteFolder(string argFolderGUID);

		[DispId(1726)]
		void DeleteItem(string argItemGUID);

		[DispId(1727)]
		void DeleteItemRevision(string argItemRevisionGUID);

		[DispId(1728)]
		void DeleteRevisionNamingScheme(string argSchemeGUID);

		[DispId(1729)]
		void DeleteLifeCycleDefinition(string argLifeCycleDefinitionGUID);

		/// <summary>
		/// The count bounds the index accepted by GetAtomicGroupIdentifier.
		/// </summary>
		[DispId(1730)]
		int GetAtomicGroupCount();

		[DispId(1731)]
		string GetAtomicGroupIdentifier(int argIndex);

		[DispId(1732)]
		void SetTimeOut(int argTimeOut);

		[DispId(1733)]
		int GetTimeOut();

		/// <summary>
		/// DispId 1912 lies outside the 1714–1733 run used above; calls are routed by this number,
		/// so it must match the COM side exactly.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DispId(1912)]
		void ReleaseItemRevision(object argItemRevision, object argItemRevisionLinks, object argFolderList, string argReleaseNote);
	}
}
