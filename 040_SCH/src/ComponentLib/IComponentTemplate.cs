/*
 * Declares a COM dispatch interface for a component template. It holds a version string, the
 * vault, item and revision GUIDs, and Object-typed sub-settings for target vault, lifecycle
 * definition, revision naming scheme, item naming template, default folder, parameters, model
 * links and component types. Sub-settings are read through hidden Internal_Get* methods and
 * written through matching Set* methods that take Object, so both directions are untyped at this
 * boundary. The template can be loaded from a vault revision, from a file or from a CmpLib file,
 * and saved to a file. Each load and save reports its success only as a bool.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ComponentLib
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentTemplate : IAbstractObject
    {
        [DispId(510816)]
        String GetVersion();
        [DispId(510817)]
        void SetVersion(String argValue);

        /// <summary>
        /// The Get/Set pairs for the Object sub-settings are not adjacent. The getters sit in the
        /// 5108xx range with even DispIds, and the setters follow later starting at 510849.
        /// </summary>
        [DispId(510818)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_GetTargetVault();

        [DispId(510820)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_GetLifecycleDefinition();

        [DispId(510822)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_GetRevisionNamingScheme();

        [DispId(510824)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_GetItemNamingTemplate();

        [DispId(510826)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_GetDefaultFolder();

        [DispId(510828)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_GetParameters();

        /// <summary>
        /// The revision is identified by two strings, the vault GUID and the revision GUID, passed
        /// in that order.
        /// </summary>
        [DispId(510830)]
        bool LoadComponentTemplateFromRevisionGUID(String argVaultGUID, String argRevisionGUID);

        [DispId(510831)]
        bool LoadComponentTemplateFromFile(String argFilePath);

        [DispId(510832)]
        bool SaveComponentTemplateToFile(String argFilePath);

        /// <summary>
        /// For the GUIDs, the three getters come first and the three setters follow, instead of the
        /// interleaved pairs used elsewhere in the interface.
        /// </summary>
        [DispId(510843)]
        String GetVaultGUID();
        [DispId(510844)]
        String GetItemGUID();
        [DispId(510845)]
        String GetRevisionGUID();

        [DispId(510846)]
        void SetVaultGUID(String argVaultGUID);
        [DispId(510847)]
        void SetItemGUID(String argItemGUID);
        [DispId(510848)]
        void SetRevisionGUID(String argRevisionGUID);

        /// <summary>
        /// The argument is typed Object, so no compile-time check ties the value to the type its
        /// getter returns.
        /// </summary>
        [DispId(510849)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetTargetVault(Object argValue);

        [DispId(510850)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetLifecycleDefinition(Object argValue);

        [DispId(510851)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetRevisionNamingScheme(Object argValue);

        [DispId(510852)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetItemNamingTemplate(Object argValue);

        [DispId(510853)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetDefaultFolder(Object argValue);

        [DispId(510854)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetParameters(Object argValue);

        // Internal accessors
        [DispId(513406)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_GetModelLinks();

        [DispId(513426)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_GetComponentTypes();

        /// <summary>
        /// This is a third load path, separate from LoadComponentTemplateFromFile, and it also
        /// returns only a bool.
        /// </summary>
        [DispId(513493)]
        bool LoadComponentTemplateFromCmpLibFile(String argFilePath);
    }
}
