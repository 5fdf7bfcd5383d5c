/*
 * Declares a late-bound COM dispatch interface for a component set. It exposes string GUID and
 * name settings as separate Get/Set methods, hidden Object-returning accessors for the set's
 * parameter, model, part-choice, component-type and group data, and file save/load plus template
 * loading. Because the interface type is InterfaceIsIDispatch, each call is routed through
 * IDispatch by its DispId number. A member's DispId therefore binds it to the implementation, and
 * its name or position in the declaration does not. Changing a DispId breaks callers even when the
 * C# signature stays the same.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace ComponentLib
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IComponentSet : IAbstractObject
    {
        /// <summary>
        /// EditorBrowsableState.Never hides this member from IntelliSense but not from callers.
        /// Like every Internal_ accessor here, it returns a plain Object, so the caller must cast
        /// the result to the interface it expects.
        /// </summary>
        [DispId(510756)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_RequiredParameters();

        [DispId(510757)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_RequiredModels();

        [DispId(510758)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_ModelLinks();

        [DispId(510759)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_PartChoiceListLinks();

        [DispId(510760)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_TopGroup();

        [DispId(510761)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_DefaultGroup();

        /// <summary>
        /// Each setting is a getter and setter with consecutive DispIds rather than a C# property,
        /// so each half is dispatched as its own method.
        /// </summary>
        [DispId(510762)]
        String GetVaultGUID();
        [DispId(510763)]
        void SetVaultGUID(String argValue);

        [DispId(510764)]
        String GetVaultName();
        [DispId(510765)]
        void SetVaultName(String argValue);

        [DispId(510766)]
        String GetFolderGUID();
        [DispId(510767)]
        void SetFolderGUID(String argValue);

        [DispId(510768)]
        String GetLifecycleDefinitionGUID();
        [DispId(510769)]
        void SetLifecycleDefinitionGUID(String argValue);

        [DispId(510770)]
        String GetRevisionNamingSchemeGUID();
        [DispId(510771)]
        void SetRevisionNamingSchemeGUID(String argValue);

        [DispId(510772)]
        String GetTemplateVaultGUID();
        [DispId(510773)]
        void SetTemplateVaultGUID(String argValue);

        [DispId(510774)]
        String GetTemplateRevisionGUID();
        [DispId(510775)]
        void SetTemplateRevisionGUID(String argValue);

        [DispId(510776)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_ComponentTemplate();

        /// <summary>
        /// SaveToFile and LoadFromFile both report their outcome only through the bool they return.
        /// </summary>
        [DispId(510777)]
        bool SaveToFile(String argFileName);

        [DispId(510778)]
        bool LoadFromFile(String argFileName);

        [DispId(514091)]
        void LoadComponentTemplate(bool argForceChange);

        /// <summary>
        /// The DispIds from here on are not in ascending order. Order does not matter for dispatch,
        /// because each call is matched by its number alone.
        /// </summary>
        [DispId(515080)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_RequiredPartChoices();

        [DispId(513443)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        Object Internal_RequiredComponentTypes();

        /// <summary>
        /// This has only a getter, so callers cannot set this flag through this interface.
        /// </summary>
        [DispId(526359)]
        bool GetCanChangePartChoices();
    }
}
