/*
 * Declares a COM dispatch interface for one model link. It holds the model's name and kind, and
 * the vault, item and revision GUIDs plus a revision id that locate it. It also holds an
 * alternative path, a folder GUID, a model-modified flag, and a second vault/item/revision GUID
 * triple named as the source. Every setting is a separate Get/Set method pair, and all values
 * except the modified flag are strings.
 */
using System;
using System.Runtime.InteropServices;

namespace ComponentLib
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IModelLink : IAbstractObject
    {
        [DispId(510562)]
        String GetModelName();
        [DispId(510563)]
        void SetModelName(String argValue);

        [DispId(510564)]
        String GetModelKind();
        [DispId(510565)]
        void SetModelKind(String argValue);

        [DispId(510566)]
        String GetVaultGUID();
        [DispId(510567)]
        void SetVaultGUID(String argValue);

        [DispId(510568)]
        String GetItemGUID();
        [DispId(510569)]
        void SetItemGUID(String argValue);

        /// <summary>
        /// The revision GUID and the revision id are two separate string settings. Setting one does
        /// not imply anything about the other in this declaration.
        /// </summary>
        [DispId(510570)]
        String GetRevisionGUID();
        [DispId(510571)]
        void SetRevisionGUID(String argValue);

        [DispId(510572)]
        String GetRevisionId();
        [DispId(510573)]
        void SetRevisionId(String argValue);

        [DispId(514108)]
        String GetAltPath();
        [DispId(514109)]
        void SetAltPath(String argValue);

        [DispId(520708)]
        String GetFolderGUID();
        [DispId(520709)]
        void SetFolderGUID(String argValue);

        /// <summary>
        /// For this pair and the source GUIDs below, the DispIds are not ordered
        /// getter-then-setter. For example, GetModelModified has 529394 and SetModelModified has
        /// 529393. Binding uses only these numbers, so keep each one with its method.
        /// </summary>
        [DispId(529394)]
        bool GetModelModified();
        [DispId(529393)]
        void SetModelModified(bool argValue);

        /// <summary>
        /// The source triple mirrors the vault, item and revision GUIDs above, but uses different
        /// DispIds, so the two triples are stored and dispatched independently.
        /// </summary>
        [DispId(529590)]
        String GetSourceVaultGUID();
        [DispId(529592)]
        void SetSourceVaultGUID(String argValue);

        [DispId(529591)]
        String GetSourceItemGUID();
        [DispId(529588)]
        void SetSourceItemGUID(String argValue);

        [DispId(529593)]
        String GetSourceRevisionGUID();
        [DispId(529589)]
        void SetSourceRevisionGUID(String argValue);
    }
}
