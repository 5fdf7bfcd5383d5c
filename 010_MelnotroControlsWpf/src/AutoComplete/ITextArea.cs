using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;



using Melnotro.Controls.Wpf.AutoComplete.Model;

namespace Melnotro.Controls.Wpf.AutoComplete
{
    /// <summary>
    /// Abstraction over the text editing surface that the auto-completion window works against. It
    /// covers caret, scrolling, input-handler stacking and hyperlink insertion.
    /// </summary>
    public interface ITextArea
    {
        event TextCompositionEventHandler PreviewTextInput;
        event MouseWheelEventHandler MouseWheel;
        event System.EventHandler CaretPositionChanged;
        event KeyboardFocusChangedEventHandler LostKeyboardFocus;
        event System.EventHandler DocumentChanging;

        bool TextAreaIsKeyboardFocused { get; }
        Window ParentWindow { get; }
        IScrollInfo TextView { get; }
        Visual Visual { get; }
        Vector ScrollOffset { get; }

        TextViewPosition CaretPosition { get;  }

        /// <summary>
        /// Input handlers form a stack. Push and pop must pair so that each handler is removed in
        /// reverse order of installation.
        /// </summary>
        IEnumerable<AutoCompletionWindowBase.InputHandler> StackedInputHandlers { get; }
        int GetCaretOffset();
        string GetTextAtCursor();
        Point GetVisualPosition(TextViewPosition position, VisualYPosition visualYPosition);
        TextLocation GetLocation(int startOffset);
        void PushStackedInputHandler(AutoCompletionWindowBase.InputHandler inputHandler);
        void PopStackedInputHandler(AutoCompletionWindowBase.InputHandler x);
        /// <summary>
        /// Replaces the typed text that starts at startOffset with a hyperlink for the chosen
        /// suggestion.
        /// </summary>
        void InsertHyperlink(int startOffset, IIntelliSenseSourceObject item);
  }

    
  /// <summary>
  /// Vertical reference point used when converting a text position to visual coordinates.
  /// </summary>
  public enum VisualYPosition
    {
        /// <summary>
        /// The top of the text. This is equivalent to <see cref="LineTop"/> except when the line
        /// contains text of a different size: in line-top mode, the reported position is the top of
        /// the line (thus text is bottom-aligned), while in text-top mode the reported position is the
        /// top of the text.
        /// </summary>
        LineTop,
        /// <summary>
        /// Equivalent to <see cref="LineTop"/>, but uses the top of the last line if the position is on the end marker
        /// of layout boundaries (e.g. line starts or ends). This is useful for drawing carets.
        /// </summary>
        TextTop,
        /// <summary>
        /// The bottom of the line.
        /// </summary>
        LineBottom,
        /// <summary>
        /// The middle of the line.
        /// </summary>
        LineMiddle,
        /// <summary>
        /// The bottom of the text. This is equivalent to <see cref="LineBottom"/> except when the line
        /// contains text of a different size: in line-bottom mode, the reported position is the bottom of
        /// the line (thus text is top-aligned), while in text-bottom mode the reported position is the
        /// bottom of the text.
        /// </summary>
        TextBottom,
        /// <summary>
        /// The middle of the text. The same comments as for <see cref="TextBottom"/> apply.
        /// </summary>
        TextMiddle,
        /// <summary>
        /// The drawing baseline.
        /// </summary>
        Baseline
    }
}

namespace Melnotro.Controls.Wpf
{
    /// <summary>
    /// Implemented by controls that can shrink to a collapsed state and return to their previous
    /// layout.
    /// </summary>
    public interface ICollapsable
    {
        void Collapse();
        void Restore();
    }

    public enum AlignmentHorizontal
    {
        None,
        Left,
        Center,
        Right
    }

    public enum AlignmentVertical
    {
        None,
        Top,
        Center,
        Bottom
    }

    public enum AlignmentPoly
    {
        None,
        TopLeft,
        TopCenter,
        TopRight,
        CenterLeft,
        Center,
        CenterRight,
        BottomLeft,
        BottomCenter,
        BottomRight
    }

    public interface ILayerSelectorItem
    {
        System.Windows.Media.Brush Color
        {
            get;
        }
    }

    //used by quite a few grids to display formatted values with units
    public enum DoubleStyles
    {
        /// <summary>
        /// Zero is shown as an empty cell instead of a number.
        /// </summary>
        ZeroAsEmpty, // 0 == "", for piercings
        ZeroAs0_000  // 0 == "0.000"
    }

    public enum PopupPlacement
    {
        Left,
        Right,
        Center
    }

    public delegate void GridFocusedRowChangingHandler(object sender, GridFocusedRowChangingArgs args);

    public enum SearchButtonPosition
    {
        Left,
        Right,
        None
    }

    internal enum RangeSliderThumbType
    {
        None,
        Start,
        End
    }

    /// <summary>
    /// Allows to give WPF performance in an opaque way.
    /// </summary>
    public interface IPerformanceTracker
    {
        /// <summary>
        /// Track a time.
        /// </summary>
        /// <param name="span">the TimeSpan instance.</param>
        void Track(TimeSpan span);

        /// <summary>
        /// Track a time, using milliseconds.
        /// </summary>
        /// <param name="milliseconds">The milliseconds to track</param>
        void Track(int milliseconds);
    }

    public interface ISearchable
    {
        bool Search(string searchText);
        bool CanHighlightSearchResults { get; }
    }

    public interface IGDIFontProvider
    {
        string[] GetFontFamilyNames();
        string[] GetFontFamilyNames(System.Predicate<string> filter);
    }

    public enum NumericUpDownViewMode
    {
        Classic,
        Modern
    }

    public interface ICollectionWithSuppressChangeEvents
    {
        void AddRange(System.Collections.IEnumerable items);
        void ReplaceAll(System.Collections.IEnumerable items);
    }

public enum ButtonStyle
{
    /// <summary>
    /// Plain, rectangular button
    /// </summary>

    Button,

    /// <summary>
    /// Arrow button with 3 rows
    /// </summary>
    /// 
    Burger,

    /// <summary>
    /// Arrow text formatted as 3 dots
    /// </summary>

    ThreeDots
}

    public enum ComboButtonAlign
    {
        Relative,
        Uniform,
        Fixed
    }

    /// <summary>
    /// Used to define if the control is expandable or not.
    /// </summary>
    public interface IExpandableControl
    {
        /// <summary>
        /// True if the control is expanded, otherwise false.
        /// </summary>
        bool IsExpanded { get; set; }
    }

    public enum EnumButtonKind
    {
        ActionButton,
        LinkButton
    }

    public enum LoadingIndicatorMode
    {
        // Standard web 3 dot
        Small,

        // 8 dots on a "cog"
        Large

    }

    /// <summary>
    /// Flags enum, so styles combine bitwise. For example, Bold | Underline is 0x0006, and Normal
    /// (0) means no style bits are set.
    /// </summary>
    [System.Flags]
    public enum FontEditorStyle
    {
        Normal = 0x0000,
        Italic = 0x0001,
        Bold = 0x0002,
        Underline = 0x0004,
        StrikeOut = 0x0008
    }
	

    /// <summary>
    /// Defines the location for a design template
    /// Used for storing either connected or disconnected server locations
    /// </summary>
    public enum TemplateLocation
    {
        None, // Temporary location
        Server, // Connected server location
        Local // Disconnected location
    }

    /// <summary>
    /// Defines the kind for a design template
    /// Used to help display purposes
    /// </summary>
    public enum TemplateLocationKind
    {
        Local, // The user has either never logged in or logged out
        ServerConnected, // The user is logged in and is connected to a server
        ServerDisconnected // The user is logged in but disconnected to a server
    }

    /// <summary>
    /// This interface provides a simple way to ask an object for its template location.
    /// </summary>
    public interface ITemplateLocationContainer
    {
        /// <summary>
        /// The template location.
        /// </summary>
        TemplateLocation Location { get; }
    }

    /// <summary>
    /// This interface provides a simple way to ask an object for its template location kind.
    /// </summary>
    public interface ITemplateLocationKindContainer
    {
        /// <summary>
        /// The template location kind
        /// </summary>
        TemplateLocationKind LocationKind { get; }
    }

    /// <summary>
    /// This interface provides a simple way to ask an object for its template location name.
    /// </summary>
    public interface ITemplateLocationNameContainer
    {
        /// <summary>
        /// The template location name
        /// </summary>
        string LocationName { get; }
    }

    public enum PopupEditorMode
    {
        LinkButton,
        ToggleButton
    }
}
