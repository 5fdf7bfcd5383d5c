/*
 * Declares a part choice record over dispatch. Its string identifiers, MPN, manufacturer,
 * description and part source fields, plus its int action and choice type codes, each have a
 * getter and a setter under separate DispIds. This interface gives the int codes no meaning of
 * their own.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DXP;
namespace SCH
{
    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IPartChoice2
    {
        [DispId(513699)]
        string GetGUID();

        [DispId(513700)]
        string GetItemGUID();

        [DispId(513703)]
        string GetPartID();

        [DispId(513704)]
        string GetMPN();

        [DispId(513705)]
        string GetManufacturerName();

        [DispId(513706)]
        string GetDescription();

        [DispId(513707)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_GetAction();

        /// <summary>
        /// The setters start at 513708 and leave gaps that match the getters above: they skip
        /// 513710 and 513711, as the getters skip 513701 and 513702.
        /// </summary>
        [DispId(513708)]
        void SetGUID(string argValue);

        [DispId(513709)]
        void SetItemGUID(string argValue);

        [DispId(513712)]
        void SetPartID(string argValue);

        [DispId(513713)]
        void SetMPN(string argValue);

        [DispId(513714)]
        void SetManufacturerName(string argValue);

        [DispId(513715)]
        void SetDescription(string argValue);

        [DispId(513716)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        void SetAction(int argValue);

        /// <summary>
        /// The part source and choice type fields sit in a later DispId block, starting at 513895.
        /// </summary>
        [DispId(513895)]
        string GetPartSourceName();

        [DispId(513896)]
        string GetPartSourceGUID();

        [DispId(513897)]
        int GetPartChoiceType();

        [DispId(513898)]
        void SetPartSourceName(string argValue);

        [DispId(513899)]
        void SetPartSourceGUID(string argValue);

        [DispId(513900)]
        void SetPartChoiceType(int argValue);
    }
}
