/*
 * Kinds of information a dialog can convey, numbered from None at zero to Warning at eight.
 */
namespace Melnotro.Controls.Wpf.Dialogs
{
    public enum InformationType
    {
        None = 0,
        Asterisk = 1,
        Error = 2,
        Exclamation = 3,
        Hand = 4,
        Information = 5,
        Question = 6,
        Stop = 7,
        Warning = 8,
    }
}
