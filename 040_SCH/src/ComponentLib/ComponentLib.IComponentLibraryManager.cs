/*
 * Declares the library manager over COM dispatch. It finds a library by file name or returns the
 * current one, creates libraries, and acts as a factory for library objects and templates, all
 * returned untyped. It also generates item names for a vault folder and content type, builds
 * component revision replacement info and downloads with it, and runs a create-component dialog.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DXP;



namespace ComponentLib;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IComponentLibraryManager
{
  [DispId(510660)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_GetComponentLibraryByFileName(string argFileName);

  [DispId(510661)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_GetCurrentComponentLibrary();

  [EditorBrowsable(EditorBrowsableState.Never)]
  [DispId(510662)]
  object Internal_CreateComponentLibrary(string argFileName);

  [DispId(510663)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_CreateComponentSet();

  [DispId(510664)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_CreateModelLink();

  [DispId(510665)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_CreateModelChoice();

  [DispId(510666)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_CreateRequiredParameter();

  [EditorBrowsable(EditorBrowsableState.Never)]
  [DispId(510667)]
  object Internal_CreateRequiredModel();

  [DispId(510668)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_CreateParameter();

  [DispId(510669)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_CreateGroup();

  [DispId(510670)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_CreateComponentDefinition();

  [EditorBrowsable(EditorBrowsableState.Never)]
  [DispId(510671)]
  void DestroyAbstractObject([In] [MarshalAs(UnmanagedType.IUnknown)] object argbstractObject);

  /// <summary>
  /// Unlike the document, the manager creates templates and their parts but no part choice objects.
  /// </summary>
  [DispId(510833)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_CreateTemplate();

  [DispId(510834)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_CreateTemplateParameter();

  [DispId(513427)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_CreateTemplateModelLink();

  [DispId(513428)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_CreateTemplateComponentType();

  /// <summary>
  /// Takes the vault, folder, content type and list as untyped objects, plus an int count, and
  /// returns a bool.
  /// </summary>
  [DispId(515094)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  bool GenerateItemNames(
    [In] object argVault,
    [In] object argFolder,
    [In] object argContentType,
    int argCount,
    [In] object argList);

  /// <summary>
  /// Builds replacement info from an old revision GUID, a new revision object and items, and
  /// returns it untyped. DownloadWithReplacementComponentLinks takes a vault together with a list
  /// of such info.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  [DispId(515451)]
  object Internal_CreateReplaceComponentRevisionLinkInfo(
    string argOldRevisionGUID,
    [In] object argNewRevision,
    [In] object argItems);

  [DispId(515452)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  bool DownloadWithReplacementComponentLinks([In] object argVault, [In] object argReplaceInfoList);

  [DispId(520291)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_GetItemNameGenerator([In] object argVault, [In] object argFolder, [In] object argContentType);

  /// <summary>
  /// The only member returning typed interfaces: the item revision, template and component type
  /// come back as out parameters, alongside a bool return value.
  /// </summary>
  [DispId(521551)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  bool RunCreateComponentDialog(
    out IULB_ItemRevision argItemRevision,
    out IComponentTemplate argTemplate,
    out IULB_Tag argCmpType);

  [EditorBrowsable(EditorBrowsableState.Never)]
  [DispId(522126)]
  object Internal_GetComponentTypeComponentTemplatePairList();
}
