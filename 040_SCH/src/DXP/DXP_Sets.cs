/*
 * Defines one HashSet subclass per element type, so that a set-valued argument or result can be
 * built from any number of values. Each class has the same three constructors: one for an empty
 * set, one that fills the set from a params list, and one that copies an existing HashSet of the
 * same element type. ClassInterface(None) stops a class interface from being generated for COM
 * clients, so they see these objects only through the interfaces they implement. The classes are
 * sealed and add no members of their own, so lookups, unions and counts all come from HashSet.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace DXP
{
    /// Supporting dynamically sized sets.
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TShiftStateSet : HashSet<TShiftState>
    {
        /// <summary>
        /// Adds each argument in order through HashSet.Add, which ignores a value that is already
        /// present. Passing the same member twice leaves one entry, so three arguments with one
        /// repeat give a Count of 2. Passing an explicit null array makes values.Length throw
        /// NullReferenceException.
        /// </summary>
        public TShiftStateSet(params TShiftState[] values)
        {
            for (int i = 0; i < values.Length; i++)
                Add(values[i]);
        }

        /// <summary>
        /// A call with no arguments binds to this constructor rather than the params one, because
        /// C# prefers the non-expanded form; both give an empty set.
        /// </summary>
        public TShiftStateSet(): base() { }

        /// <summary>
        /// Copies the elements of set into this new instance through the HashSet(IEnumerable) base
        /// constructor, so later changes to either set do not show in the other. A null set throws
        /// ArgumentNullException.
        /// </summary>
        public TShiftStateSet(HashSet<TShiftState> set) : base(set) { }        
    }

    /// Supporting dynamically sized sets.
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TFontStyleSet : HashSet<TFontStyle>
    {
        /// <summary>
        /// Follows the same rule as the other params constructors here: it takes any number of
        /// values, collapses duplicates, and gives an empty set for an empty array.
        /// </summary>
        public TFontStyleSet(params TFontStyle[] values)
        {
            for (int i = 0; i < values.Length; i++)
                Add(values[i]);
        }

        public TFontStyleSet() : base() { }

        /// <summary>
        /// Each set class derives from HashSet of its element type, so an instance of this class
        /// can itself be passed here to make an independent copy.
        /// </summary>
        public TFontStyleSet(HashSet<TFontStyle> set) : base(set) { }
    }

    /// Supporting dynamically sized sets.
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TLoginOptionSet : HashSet<TLoginOption>
    {
        /// <summary>
        /// The loop walks the array by index and relies on Add returning false, rather than
        /// throwing, when a value repeats.
        /// </summary>
        public TLoginOptionSet(params TLoginOption[] values)
        {
            for (int i = 0; i < values.Length; i++)
                Add(values[i]);
        }

        public TLoginOptionSet() : base() { }

        public TLoginOptionSet(HashSet<TLoginOption> set) : base(set) { }
    }

    /// Supporting dynamically sized sets.
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TSysCharSet : HashSet<char>
    {
        /// <summary>
        /// For characters, new TSysCharSet('a', 'b', 'a') holds two members, 'a' and 'b'. Equality
        /// is the default char comparison, so 'A' and 'a' count as distinct.
        /// </summary>
        public TSysCharSet(params char[] values)
        {
            for (int i = 0; i < values.Length; i++)
                Add(values[i]);
        }

        public TSysCharSet() : base() { }

        /// <summary>
        /// A custom comparer on the source set, such as a case-insensitive one, is not carried
        /// over, because this constructor passes none and the base uses the default comparer.
        /// </summary>
        public TSysCharSet(HashSet<char> set) : base(set) { }
    }

    /// Supporting dynamically sized sets.
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TVCSStatusSet : HashSet<TVCSStatus>
    {
        public TVCSStatusSet(params TVCSStatus[] values)
        {
            for (int i = 0; i < values.Length; i++)
                Add(values[i]);
        }

        public TVCSStatusSet() : base() { }

        public TVCSStatusSet(HashSet<TVCSStatus> set) : base(set) { }
    }

    /// Supporting dynamically sized sets.
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TEDM_ObjectClassSet : HashSet<TEDM_ObjectClass>
    {
        public TEDM_ObjectClassSet(params TEDM_ObjectClass[] values)
        {
            for (int i = 0; i < values.Length; i++)
                Add(values[i]);
        }

        public TEDM_ObjectClassSet() : base() { }

        public TEDM_ObjectClassSet(HashSet<TEDM_ObjectClass> set) : base(set) { }
    }

    /// Supporting dynamically sized sets.
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TEDMS_VaultFlagSet : HashSet<TEDMS_VaultFlag>
    {
        public TEDMS_VaultFlagSet(params TEDMS_VaultFlag[] values)
        {
            for (int i = 0; i < values.Length; i++)
                Add(values[i]);
        }

        public TEDMS_VaultFlagSet() : base() { }

        public TEDMS_VaultFlagSet(HashSet<TEDMS_VaultFlag> set) : base(set) { }
    }

    /// Supporting dynamically sized sets.
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TEDMS_GetOptionSet : HashSet<TEDMS_GetOption>
    {
        public TEDMS_GetOptionSet(params TEDMS_GetOption[] values)
        {
            for (int i = 0; i < values.Length; i++)
                Add(values[i]);
        }

        public TEDMS_GetOptionSet() : base() { }

        public TEDMS_GetOptionSet(HashSet<TEDMS_GetOption> set) : base(set) { }
    }

    /// Supporting dynamically sized sets.
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TULB_ReleasedFileTypeSet : HashSet<TULB_ReleasedFileType>
    {
        public TULB_ReleasedFileTypeSet(params TULB_ReleasedFileType[] values)
        {
            for (int i = 0; i < values.Length; i++)
                Add(values[i]);
        }

        public TULB_ReleasedFileTypeSet() : base() { }

        public TULB_ReleasedFileTypeSet(HashSet<TULB_ReleasedFileType> set) : base(set) { }
    }

    /// Supporting dynamically sized sets.
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TBrowseItemsOptionSet : HashSet<TBrowseItemsOption>
    {
        public TBrowseItemsOptionSet(params TBrowseItemsOption[] values)
        {
            for (int i = 0; i < values.Length; i++)
                Add(values[i]);
        }

        public TBrowseItemsOptionSet() : base() { }

        public TBrowseItemsOptionSet(HashSet<TBrowseItemsOption> set) : base(set) { }
    }

    /// Supporting dynamically sized sets.
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TTaskUserActionTypeSet : HashSet<TTaskUserActionType>
    {
        public TTaskUserActionTypeSet(params TTaskUserActionType[] values)
        {
            for (int i = 0; i < values.Length; i++)
                Add(values[i]);
        }

        public TTaskUserActionTypeSet() : base() { }

        public TTaskUserActionTypeSet(HashSet<TTaskUserActionType> set) : base(set) { }
    }

    /// Supporting dynamically sized sets.
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TTaskStateTypeSet : HashSet<TTaskStateType>
    {
        public TTaskStateTypeSet(params TTaskStateType[] values)
        {
            for (int i = 0; i < values.Length; i++)
                Add(values[i]);
        }

        public TTaskStateTypeSet() : base() { }

        public TTaskStateTypeSet(HashSet<TTaskStateType> set) : base(set) { }
    }

    /// Supporting dynamically sized sets.
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TVaultExplorerPanelsSet : HashSet<TVaultExplorerPanels>
    {
        public TVaultExplorerPanelsSet(params TVaultExplorerPanels[] values)
        {
            for (int i = 0; i < values.Length; i++)
                Add(values[i]);
        }

        public TVaultExplorerPanelsSet() : base() { }

        public TVaultExplorerPanelsSet(HashSet<TVaultExplorerPanels> set) : base(set) { }
    }

    /// Supporting dynamically sized sets.
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TVcsAddFlagSet : HashSet<TVcsAddFlag>
    {
        public TVcsAddFlagSet(params TVcsAddFlag[] values)
        {
            for (int i = 0; i < values.Length; i++)
                Add(values[i]);
        }

        public TVcsAddFlagSet() : base() { }

        public TVcsAddFlagSet(HashSet<TVcsAddFlag> set) : base(set) { }
    }

    /// Supporting dynamically sized sets.
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class TBrowserOptionsSet : HashSet<TBrowserOptions>
    {
        /// <summary>
        /// A HashSet keeps no order, so enumerating one of these sets may not return values in the
        /// order they were passed.
        /// </summary>
        public TBrowserOptionsSet(params TBrowserOptions[] values)
        {
            for (int i = 0; i < values.Length; i++)
                Add(values[i]);
        }

        public TBrowserOptionsSet() : base() { }

        public TBrowserOptionsSet(HashSet<TBrowserOptions> set) : base(set) { }
    }
}
