/*
 * Declares three plain enums for cursor choice, task dialog icons and task dialog results; none
 * carries logic, so callers depend only on the numeric values below.
 */
using Melnotro.Edp.Classes;

namespace DXP
{
    /// <summary>
    /// Only crDefault is zero and every other cursor has a fixed negative value, so code that
    /// stores or compares these as integers must keep the explicit numbers.
    /// </summary>
    public enum CursorIndex
    {
        crDefault = 0,
        crNone = -1,
        crArrow = -2,
        crCross = -3,
        crIBeam = -4,
        crSizeNESW = -6,
        crSizeNS = -7,
        crSizeNWSE = -8,
        crSizeWE = -9,
        crUpArrow = -10,
        crHourGlass = -11,
        crDrag = -12,
        crNoDrop = -13,
        crHSplit = -14,
        crVSplit = -15,
        crMultiDrag = -16,
        crSQLWait = -17,
        crNo = -18,
        crAppStart = -19,
        crHelp = -20,
        crHandPoint = -21,
        crSizeAll = -22
    }

    public enum TaskDialogIcon
    {
        tiBlank,
        tiWarning,
        tiQuestion,
        tiError,
        tiInformation,
        tiNotUsed,
        tiShield
    }

    /// <summary>
    /// Values count up from zero without explicit numbers, so trUnknown is 0 and trButton1 is 2;
    /// inserting a member shifts every later value.
    /// </summary>
    public enum TaskDialogResult
    {
        trUnknown,
        trCancel,
        trButton1,
        trButton2,
        trButton3,
        trButton4,
        trButton5,
        trButton6,
        trButton7,
        trButton8,
        trButton9,
        trButton10
    }
}
