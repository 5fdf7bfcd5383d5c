/*
 * Type-to-search for a grid: typed characters build a search string that is passed to Grid.Search,
 * Backspace removes the last character, and Escape or loss of keyboard focus clears it. Every path
 * goes through the SearchString setter. A non-empty value is kept only if Search returns true;
 * otherwise the previous string is searched again, so the string never grows past the last
 * matching prefix. Non-empty searches run between BeginSelection and EndSelection.
 */
using System.Windows;
using System.Windows.Input;

namespace Melnotro.Controls.Wpf.Behaviors;

using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;

public class GridControlIncrementalSearchBehavior : Behavior<Grid>
{
    string searchString;

    public Grid Grid => this.AssociatedObject;

    protected override void OnAttached()
    {
        this.Grid.PreviewTextInput += this.Grid_PreviewTextInput;
        this.Grid.PreviewKeyDown += this.Grid_PreviewKeyDown;
        this.Grid.LostFocus += this.Grid_LostFocus;
    }

    protected override void OnDetaching()
    {
        this.Grid.PreviewTextInput -= this.Grid_PreviewTextInput;
        this.Grid.PreviewKeyDown -= this.Grid_PreviewKeyDown;
        this.Grid.LostFocus -= this.Grid_LostFocus;
    }

    private void Grid_LostFocus(object sender, RoutedEventArgs e)
    {
        // LostFocus bubbles up from child elements, so the search is cleared only once focus has
        // left the grid and all its children.
        if (!this.Grid.IsKeyboardFocusWithin)
        {
            this.SearchString = "";
        }
    }

    private void Grid_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key == Key.Escape)
        {
            if (!string.IsNullOrEmpty(this.SearchString))
            {
                // Escape is consumed only when there was a search to clear; otherwise it passes on
                // to the grid.
                e.Handled = true;
            }

            this.SearchString = "";
        }
    }

    private void Grid_PreviewTextInput(object sender, TextCompositionEventArgs e)
    {
        switch (e.Text)
        {
            // A backspace on an empty search is not handled and reaches the grid.
            case "\b":
                if (!string.IsNullOrEmpty(this.SearchString))
                {
                    this.SearchString = this.SearchString.Remove(this.SearchString.Length - 1);
                    e.Handled = true;
                }
                break;
            // Enter neither extends the search nor is consumed.
            case "\r":
                break;
            default:
                // For example, "ab" plus "c" makes the setter try "abc"; if that finds nothing,
                // the string stays "ab" and "ab" is searched again. The character is consumed
                // either way.
                this.SearchString += e.Text;
                e.Handled = true;
                break;
        }
    }

    private string SearchString
    {
        get => this.searchString;
        set
        {
            // Null or empty clears the string and calls Search("") without the selection bracket.
            if (string.IsNullOrEmpty(value))
            {
                this.searchString = "";
                this.Grid.Search("");
                return;
            }
            this.Grid.BeginSelection();
            try
            {
                if (this.Grid.Search(value))
                {
                    this.searchString = value;
                }
                else
                {
                    this.Grid.Search(this.searchString);
                }
            }
            finally
            {
                this.Grid.EndSelection();
            }
        }
    }
}
