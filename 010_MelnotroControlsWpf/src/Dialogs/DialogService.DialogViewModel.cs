/*
 * Builds the data context of a dialog window: the child content, title, button view models and the
 * result the caller reads once the window has closed. Button commands record a result and close
 * the window. Result starts as Cancel, so closing the window any other way reports Cancel. The
 * enum constructor generates its buttons, while the other constructor wires commands onto buttons
 * the caller built.
 */
using System;
using System.Linq;

namespace Melnotro.Controls.Wpf.Dialogs;

/// <summary>
/// Represents the context of a Dialog.
/// </summary>
public class DialogViewModel
{
    #region Constructors

    public DialogViewModel(System.Windows.Window window, object content, DialogButtons defaultButton, string title, DialogButtons[] buttons)
    {
        this.window = window;
        this.defaultButton = defaultButton;

        Child = content;
        Result = DialogResult.Cancel;
        Title = title;
        Buttons = GetButtonsViewModels(buttons);
    }

    public DialogViewModel(System.Windows.Window window, object content, string title, DialogButtonViewModel[] buttons)
    {
        this.window = window;
        Child = content;
        Result = DialogResult.Cancel;
        Title = title;
        Buttons = buttons;
        InitializeButtonCommands();
    }

    private DialogButtonViewModel[] GetButtonsViewModels(params DialogButtons[] buttons) => buttons.Select(GetButtonViewModel).ToArray();

    #endregion

    #region Properties

    public object Child { get; }

    public DialogResult Result { get; private set; }

    public string Title { get; }

    public DialogButtonViewModel[] Buttons { get; }

    #endregion

    #region Additional features

    private System.Windows.Window window;
    private DialogButtons defaultButton;

    /// <summary>
    /// Configures the Command for each button.
    /// Fired when a DialogButton is pressed.
    /// CommandAction of DialogButtonViewModel will be executed before closing dialog and if button isn't used only as Result
    /// </summary>
    private DialogButtonViewModel GetButtonViewModel(DialogButtons button)
    {
        // The button's enum name is parsed case-insensitively as a DialogResult, so
        // DialogButtons.Cancel gives DialogResult.Cancel. A name with no match leaves the default
        // DialogResult value.
        var command = new SimpleCommand(() =>
        {
            Enum.TryParse(button.ToString(), true, out DialogResult result);
            Result = result;
            window.Close();
        });

        return new DialogButtonViewModel
        {
            Title = button.ToString(),
            Command = command,
            IsDefault = button == defaultButton,
        };
    }

    private void InitializeButtonCommands()
    {
        // Each command first runs the button's CommandAction, then stores that button's own Result
        // and closes the window; the button's CanExecute governs whether the command can run.
        foreach (var button in Buttons)
        {
            var command = new SimpleCommand(() =>
            {
                button.CommandAction?.Invoke();
                Result = button.Result;
                window.Close();
            }, button.CanExecute);

            button.Command = command;
        }
    }

    /// <summary>
    /// Set by the DialogService overload that has an out dontAsk parameter, which reads
    /// DontAskAgain after the window closes.
    /// </summary>
    public bool ShowDontAskAgain { get; set; }
    public bool DontAskAgain { get; set; }

    #endregion
}
