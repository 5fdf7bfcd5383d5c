/*
 * Declares a late-bound COM dispatch interface for one net. A caller reads its global and local
 * names, power and high-speed flags, differential pair name, parameters, rules, classes,
 * constraint objects and color, and edits its constraint rules, visibility, names and color.
 * Because the interface is InterfaceIsIDispatch, each call goes through IDispatch by its DispId
 * rather than by vtable slot, so the numbers, not the declaration order, bind each member to the
 * host. List-like data comes as a count member paired with an indexed getter that returns an
 * untyped object the caller has to cast.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace EDP
{
    /// <summary>
    /// The same Guid is applied to every interface in these files, so it does not tell them apart.
    /// </summary>
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface INetProperties
    {
        [DispId(524739)]
        string GetGlobalName();

        [DispId(524740)]
        string GetLocalName();

        [DispId(524741)]
        bool IsPowerNet();

        [DispId(524742)]
        bool IsHighSpeedNet();

        [DispId(524743)]
        string GetDifferentialPairName();

        /// <summary>
        /// EditorBrowsable Never hides this member from IntelliSense, but it stays callable through
        /// dispatch.
        /// </summary>
        [DispId(524744)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetParameter(int argIndex);

        [DispId(524745)]
        int GetParametersCount();

        [DispId(524746)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetRule(int argIndex);

        [DispId(524747)]
        int GetRulesCount();

        [DispId(524748)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GetClass(int argIndex);

        [DispId(524749)]
        int GetClassesCount();

        /// <summary>
        /// The constraint getters and counts use DispIds from 529888 to 529895, out of source
        /// order. Any new member needs an unused DispId, not simply the next one in sequence.
        /// </summary>
        [DispId(529894)]
        object GetConstraintRule(int argIndex);

        [DispId(529893)]
        int GetConstraintRulesCount();

        [DispId(529891)]
        object GetConstraintNetClass(int argIndex);

        [DispId(529889)]
        int GetConstraintNetClassesCount();

        [DispId(529892)]
        object GetConstraintDiffPair(int argIndex);

        [DispId(529888)]
        int GetConstraintDiffPairsCount();

        [DispId(529890)]
        object GetConstraintDiffPairClass(int argIndex);

        [DispId(529895)]
        int GetConstraintDiffPairClassesCount();

        /// <summary>
        /// Color values cross the dispatch boundary as uint in both directions.
        /// </summary>
        [DispId(524750)]
        uint GetNetColor();

        [DispId(524751)]
        void SetNetColor(uint argNetColorIndex);

        [DispId(524752)]
        void SetCustomNetColor(uint argCustomNetColor);

        [DispId(524753)]
        void ClearNetColor();

        [DispId(524754)]
        object GetParameterSet();

        [DispId(530327)]
        object AddOrUpdateConstraintRule(
            string argUniqueId,
            int argKind,
            string argName,
            string argDescription,
            string argttributes);

        /// <summary>
        /// This member and the two visibility members take the constraint as object, so nothing
        /// here checks at compile time what kind of object is passed.
        /// </summary>
        [DispId(530328)]
        bool RemoveConstraintRule(object argSchConstraint);

        [DispId(530467)]
        bool GetConstraintObjectVisibility(object argSchConstraint);

        [DispId(530466)]
        void SetConstraintObjectVisibility(object argSchConstraint, bool argVisible);

        [DispId(530495)]
        bool IsLockedByImportToConstraintManager();

        [DispId(530755)]
        object GetConstraintCleranceMatrixRule(int argIndex);

        [DispId(530754)]
        int GetConstraintCleranceMatrixRulesCount();

        [DispId(531817)]
        bool SetConstraintObjectName(object argSchConstraintClass, string argNewName);

        [DispId(531939)]
        bool IsConstraintObjectNameValid(string argNewName);
    }
}
