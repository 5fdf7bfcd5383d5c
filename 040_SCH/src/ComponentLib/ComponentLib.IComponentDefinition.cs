/*
 * Declares a component definition: an item that also carries an item HRID, a revision ID and GUID,
 * source vault, item and revision GUIDs, and part choice data. Part choices are held twice, as
 * current and original, with flags for whether the original list has loaded and whether the list
 * has changed. Object-typed members are untyped, and callers must cast them.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Melnotro.Dxp.Interfaces;



namespace ComponentLib;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IComponentDefinition : IAbstractItem, IGloballyIdentifiedObject, IAbstractObject
{
  [DispId(510624)]
  string GetItemHRID();

  [DispId(510625)]
  void SetItemHRID(string argValue);

  [DispId(510626)]
  string GetRevisionId();

  [DispId(510627)]
  void SetRevisionId(string argValue);

  [DispId(510628)]
  string GetRevisionGUID();

  [DispId(510629)]
  void SetRevisionGUID(string argValue);

  /// <summary>
  /// This method has its own DispId, separate from the group's method of the same name, so each
  /// interface binds its own number.
  /// </summary>
  [DispId(510630)]
  string GetItemNamingScheme();

  [DispId(510631)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_GetPartChoiceListChoice();

  [EditorBrowsable(EditorBrowsableState.Never)]
  [DispId(510632)]
  void SetPartChoiceListChoice([In] object argValue);

  [DispId(514928)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  object Internal_GetPartChoiceDatas();

  [EditorBrowsable(EditorBrowsableState.Never)]
  [DispId(514929)]
  void SetPartChoiceDatas([In] object argValue);

  [DispId(515307)]
  void SetDefaultValueFromTemplate();

  [DispId(515309)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  int Internal_GetReservationResult();

  [DispId(515310)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  void SetReservationResult(int argValue);

  [EditorBrowsable(EditorBrowsableState.Never)]
  [DispId(523430)]
  object Internal_GetOriginalPartChoiceDatas();

  [DispId(523431)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  void SetOriginalPartChoiceDatas([In] object argValue);

  [DispId(523432)]
  bool GetOriginalPartChoiceListLoaded();

  [DispId(523433)]
  void SetOriginalPartChoiceListLoaded(bool argValue);

  /// <summary>
  /// Read-only: no matching setter is declared, so callers can only query this flag.
  /// </summary>
  [DispId(526356)]
  bool GetCanChangePartChoices();

  [DispId(530273)]
  string GetSourceVaultGUID();

  [DispId(530275)]
  void SetSourceVaultGUID(string argValue);

  [DispId(530277)]
  string GetSourceItemGUID();

  /// <summary>
  /// The source GUID DispIds are not in get/set order (item get is 530277, set is 530276), so never
  /// renumber them by pattern.
  /// </summary>
  [DispId(530276)]
  void SetSourceItemGUID(string argValue);

  [DispId(530274)]
  string GetSourceRevisionGUID();

  [DispId(530278)]
  void SetSourceRevisionGUID(string argValue);

  /// <summary>
  /// Receives a part choice data object together with its old and new integer values.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Never)]
  [DispId(531570)]
  void PartChoiceRankChanged(object argPartChoiceData, int argOldValue, int argNewValue);

  [DispId(515211)]
  bool GetPartChoiceListChanged();

  [DispId(515212)]
  void SetPartChoiceListChanged(bool argValue);
}
