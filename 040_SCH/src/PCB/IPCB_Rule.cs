/*
 * Declares a late-bound COM dispatch interface for a design rule, extending IPCB_Primitive with
 * paired GetState_ and SetState_ accessors for the scope expressions, comment, name, DRC flag and
 * the integer-coded kinds. Each member is reached through IDispatch by its DispId, not by name or
 * vtable position, so the numbers must stay fixed for callers to bind. Members marked
 * EditorBrowsable Never stay callable but are hidden from IDE completion, and every one of them
 * takes or returns an int code or an untyped object.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPCB_Rule : IPCB_Primitive
    {
        /// <summary>
        /// Scope expressions travel as plain strings in both directions, so their syntax is not
        /// checked at compile time.
        /// </summary>
        [DispId(504668)]
        string GetState_Scope1Expression();
        [DispId(504669)]
        string GetState_Scope2Expression();
        /// <summary>
        /// Rule, net-scope and layer kinds cross the boundary as raw ints. Callers must map them to
        /// and from the codes the implementation uses, because nothing here limits their range.
        /// </summary>
        [DispId(504670)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_RuleKind();
        [DispId(504671)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_NetScope();
        [DispId(504672)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetState_LayerKind();
        [DispId(504673)]
        string GetState_Comment();
        [DispId(504674)]
        string GetState_Name();
        [DispId(504675)]
        bool GetState_DRCEnabled();
        [DispId(504677)]
        bool GetState_DefinedByLogicalDocument();
        [DispId(504678)]
        void SetState_Scope1Expression(string argValue);
        [DispId(504679)]
        void SetState_Scope2Expression(string argValue);
        [DispId(504680)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_RuleKind(int argValue);
        [DispId(504681)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_NetScope(int argValue);
        [DispId(504682)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetState_LayerKind(int argValue);
        [DispId(504683)]
        void SetState_Comment(string argValue);
        [DispId(504684)]
        void SetState_Name(string argValue);
        [DispId(504685)]
        void SetState_DRCEnabled(bool argValue);
        [DispId(504686)]
        void SetState_DefinedByLogicalDocument(bool argValue);
        /// <summary>
        /// Priority comes back as a ushort, so its range is 0 to 65535, and this interface declares
        /// no setter for it.
        /// </summary>
        [DispId(504687)]
        ushort Priority();
        [DispId(504688)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool ScopeKindIsValid(int argScopeKind);
        /// <summary>
        /// The scope tests take untyped object arguments, so the compiler cannot check what is
        /// passed; a mismatch shows up only when the dispatch call runs.
        /// </summary>
        [DispId(504689)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool Scope1Includes(object argP);
        [DispId(504690)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool Scope2Includes(object argP);
        [DispId(504691)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool NetScopeMatches(object argP1, object argP2);
        [DispId(504692)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool CheckBinaryScope(object argP1, object argP2);
        [DispId(504693)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool CheckUnaryScope(object argP);
        [DispId(504694)]
        string GetState_DataSummaryString();
        [DispId(504695)]
        string GetState_ShortDescriptorString();
        [DispId(504696)]
        string GetState_ScopeDescriptorString();
        [DispId(504697)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_ActualCheck(object argP1, object argP2);
        [DispId(504698)]
        bool IsUnary();
        /// <summary>
        /// argParams is passed by ref, so the callee can replace the caller's string, and the
        /// caller sees the new value after the call returns.
        /// </summary>
        [DispId(504699)]
        void Export_ToParameters_1(ref string argParams);
        /// <summary>
        /// Dispatch ids need not be contiguous. Binding uses each member's own number, so
        /// reordering or inserting declarations does not change which member a call reaches.
        /// </summary>
        [DispId(508401)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        bool ActualCheck_1(object argP1, object argP2, object argViolations);
        [DispId(510279)]
        int GetState_CollisionExpansion();
        [DispId(510280)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        string GetState_ViolationDescriptorString(object argV);
        [DispId(510281)]
        string GetWhatsThisHelpString();
    }
}
