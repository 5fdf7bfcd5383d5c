/*
 * A WPF RichTextBox whose FlowDocument mirrors a plain-text string held in TextValue. Setting
 * TextValue rebuilds the document in UpdateDocumentFromText, and GetDocumentAsText turns the
 * document back into text. When IntelliSense is enabled and a line contains a trigger, "@{...}"
 * references in that line become hyperlinks from the subclass's CreateHyperlink. InsertHyperlink
 * writes a completion back through TextValue, marking the caret spot with "<>" so the rebuild can
 * place the caret and strip the marker. A stack of input handlers sees preview key presses before
 * the base control does, and a counter stops TextValue writes made during a rebuild from starting
 * another rebuild.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;
using Melnotro.Controls.Wpf.AutoComplete.Model;
using static System.Environment;

namespace Melnotro.Controls.Wpf.AutoComplete;

public abstract class AutoCompleteTextBox
  : RichTextBox,
    ITextArea
{
  /// <summary>
  /// Marks where a reference begins: GetTextAtCursor stops scanning back at this character, and
  /// InsertHyperlink puts it in front of each inserted pattern.
  /// </summary>
  protected const string CursorLocator = "@";
  private const string PartContentHost = "PART_ContentHost";
  private const string ReferenceStart = "@{";
  private const string ReferenceEnd = "}";
  /// <summary>
  /// Caret marker placed after an inserted pattern; the rebuild moves the caret to it and then
  /// deletes it from the text.
  /// </summary>
  private const string CursorPointer = "<>";
  private const char Space = ' ';

  public static readonly DependencyProperty TextValueProperty =
    DependencyProperty.Register(
      nameof(TextValue),
      typeof(string),
      typeof(AutoCompleteTextBox),
      new PropertyMetadata(
        null,
        (d, e) =>
        {
          // Any new TextValue rebuilds the document unless a rebuild is already running, which
          // keeps TextValue writes inside UpdateDocumentFromText from recursing.
          UpdateDocument(d, e.NewValue);
        }
      )
    );

  public static readonly DependencyProperty IsIntelliSenseEnabledProperty =
    DependencyProperty.Register(
      nameof(IsIntelliSenseEnabled),
      typeof(bool),
      typeof(AutoCompleteTextBox),
      new PropertyMetadata(
        false,
        (d, e) =>
        {
          // Toggling the flag reparses the current text, so existing references turn into
          // hyperlinks or back into plain text.
          SetIntelliSenseEnabled(d, e.NewValue);
        }
      )
    );

  public static readonly DependencyProperty IntelliSenseTriggersProperty =
    DependencyProperty.Register(
      nameof(IntelliSenseTriggers),
      typeof(IList<string>),
      typeof(AutoCompleteTextBox)
    );

  /// <summary>
  /// Matches from an '@' to the "cursorEnd" marker that InsertHyperlink types at the caret, with no
  /// '@' or '.' in between, so only the reference being typed is caught.
  /// </summary>
  private readonly Regex replaceRegex =
    new("@[^@.]*cursorEnd", RegexOptions.Compiled);

  /// <summary>
  /// Lazy match of "@{" up to the first "}" with no whitespace inside, so "@{a}}" yields "@{a}".
  /// </summary>
  private readonly Regex searchLinksRegex =
    new("@{\\S+?}", RegexOptions.Compiled);

  /// <summary>
  /// Stack enumeration runs from the top, so the handler pushed last gets each key first.
  /// </summary>
  private readonly Stack<AutoCompletionWindowBase.InputHandler> stackedInputHandlers = new();
  private ScrollViewer? scrollViewer;

  /// <summary>
  /// Nesting depth of Begin/EndUpdateDocument pairs; above zero, TextValue changes do not rebuild
  /// the document.
  /// </summary>
  private int documentUpdateCounter;

  public event EventHandler? DocumentChanging;
  public event EventHandler? CaretPositionChanged;

  public string? TextValue
  {
    get => (string?)GetValue(TextValueProperty);
    set => SetValue(TextValueProperty, value);
  }

  public bool IsIntelliSenseEnabled
  {
    get => (bool)GetValue(IsIntelliSenseEnabledProperty);
    set => SetValue(IsIntelliSenseEnabledProperty, value);
  }

  public IList<string>? IntelliSenseTriggers
  {
    get => (IList<string>?)GetValue(IntelliSenseTriggersProperty);
    set => SetValue(IntelliSenseTriggersProperty, value);
  }

  public Window ParentWindow => Window.GetWindow(this);

  public IEnumerable<AutoCompletionWindowBase.InputHandler> StackedInputHandlers =>
    stackedInputHandlers;

  public bool TextAreaIsKeyboardFocused => IsKeyboardFocused;

  public IScrollInfo? TextView => scrollViewer?.GetScrollInfo();

  public Visual Visual => this;

  protected bool IsIntelliSenseEnabledInternal { get; set; }

  TextViewPosition ITextArea.CaretPosition =>
    new()
    {
      Column = ColumnNumber(),
      Line = LineNumber()
    };

  Vector ITextArea.ScrollOffset => new(0, 0);

  protected bool IsAutoCompletionWindowShown { get; set; }

  protected abstract Hyperlink? CreateHyperlink(string content);

  protected abstract void Navigate(string content);

  private static void UpdateDocument(DependencyObject? dependencyObject, object? newValue)
  {
    if (dependencyObject is not AutoCompleteTextBox textBox) return;

    if (!textBox.IsDocumentUpdating())
    {
      textBox.UpdateDocumentFromText(newValue as string);
    }
  }

  private static void SetIntelliSenseEnabled(DependencyObject? dependencyObject, object newValue)
  {
    if (dependencyObject is AutoCompleteTextBox autoCompleteTextBox)
    {
      if (newValue is null) return;

      // The internal copy is what UpdateDocumentFromText reads, and it is set before the reparse
      // so that the reparse uses the new value.
      autoCompleteTextBox.IsIntelliSenseEnabledInternal = (bool)newValue;
      UpdateDocument(dependencyObject, autoCompleteTextBox.TextValue);
    }
  }

  TextLocation ITextArea.GetLocation(int startOffset)
  {
    throw new NotSupportedException();
  }

  /// <summary>
  ///   Gets text at caret.
  /// </summary>
  public string GetTextAtCursor()
  {
    // Collects letters, digits and underscores walking back from the caret until an '@'; other
    // characters are skipped, not treated as stops. Example: "a @foo_1" with the caret at the end
    // gives offset 7 and returns "foo_1". The loop runs down to index 1 only.
    var text = GetText().Trim();
    var offset = Math.Min(GetCaretOffset() - 1, text.Length - 1);
    var word = new StringBuilder();

    if (offset < 0) return word.ToString();

    for (var i = offset; i > 0; i--)
    {
      var currentChar = text[i];
      if (currentChar == CursorLocator[0]) break;

      if (char.IsLetter(currentChar) || char.IsNumber(currentChar) || currentChar == '_')
      {
        word.Insert(0, currentChar);
      }
    }

    return word.ToString();
  }

  public Point GetVisualPosition(
    TextViewPosition position,
    VisualYPosition visualYPosition
  )
  {
    // The position is taken from the caret's rectangle, shifted 5 right and 21 down, so a popup
    // opens just below the caret.
    var location = CaretPosition.GetCharacterRect(LogicalDirection.Forward).Location;
    location.X += 5;
    location.Y += 21;
    return location;
  }

  public void PopStackedInputHandler(AutoCompletionWindowBase.InputHandler? x)
  {
    if (stackedInputHandlers.Count <= 0) return;
    AutoCompletionWindowBase.InputHandler inputHandler;
    // Pops and detaches handlers from the top down to and including x, so handlers pushed after x
    // are removed with it.
    do
    {
      inputHandler = stackedInputHandlers.Peek();
      stackedInputHandlers.Pop();
      inputHandler.Detach();
    } while (inputHandler != x);
  }

  public void PushStackedInputHandler(AutoCompletionWindowBase.InputHandler inputHandler)
  {
    stackedInputHandlers.Push(inputHandler);
    inputHandler.Attach();
  }

  /// <summary>
  ///   Gets the caret position from start of document (caret offset).
  /// </summary>
  public int GetCaretOffset()
  {
    var start = Document.ContentStart;
    var end = CaretPosition;
    var textRange = new TextRange(start, end);
    // The offset counts plain-text characters, including paragraph break text, from the document
    // start to the caret, which matches indices into GetText().
    return textRange.Text.Length;
  }

  /// <summary>
  ///   Gets the whole text document as plain text.
  /// </summary>
  public string GetText()
  {
    return new TextRange(Document.ContentStart, Document.ContentEnd).Text;
  }

  /// <summary>
  ///   Inserts the IIntelliSenseSourceObject at the current position.
  /// </summary>
  /// <param name="startOffset">start offset to insert</param>
  /// <param name="item">item to insert</param>
  public virtual void InsertHyperlink(int startOffset, IIntelliSenseSourceObject? item)
  {
    if (item is null) return;

    // Typing the marker at the caret lets the regex find the reference being completed within the
    // serialized text.
    CaretPosition.InsertTextInRun("cursorEnd");
    var documentText = GetDocumentAsText();

    var unresolvedLinks = replaceRegex.Matches(documentText);

    if (unresolvedLinks.Count > 0)
    {
      var unresolvedLink = unresolvedLinks[0];
      var hasSpacesBefore = unresolvedLink.Index == 0
        || char.IsWhiteSpace(documentText[unresolvedLink.Index - 1]);
      
      var linkEndIndex = unresolvedLink.Index + unresolvedLinks[0].Length;
      
      var hasSpacesAfter = linkEndIndex == documentText.Length
        || char.IsWhiteSpace(documentText[linkEndIndex]);

      // With ParsePattern "{Name}" and text "see @focursorEnd", the match at index 4 has a space
      // before and the text end after, so it becomes "see @{Name}<>"; a space is added only on a
      // side that lacks whitespace.
      var result = CursorLocator + item.ParsePattern + CursorPointer;
      
      if (!hasSpacesBefore)
      {
        result = Space + result;
      }

      if (!hasSpacesAfter)
      {
        result += Space;
      }

      documentText = replaceRegex.Replace(documentText, result, 1);
    }

    // Setting the property triggers the rebuild, which turns the pattern into a hyperlink and
    // places the caret at "<>".
    TextValue = documentText;
  }

  public override void OnApplyTemplate()
  {
    base.OnApplyTemplate();

    if (VisualChildrenCount > 0)
    {
      // The template's content host ScrollViewer supplies the TextView scroll info.
      scrollViewer = GetTemplateChild(PartContentHost) as ScrollViewer;
    }
  }
  protected virtual void ProcessOnTextInput(TextCompositionEventArgs e)
  {
    DocumentChanging?.Invoke(this, e: null);
  }

  protected override void OnTextInput(TextCompositionEventArgs e)
  {
    base.OnTextInput(e);

    var dispatcher = Dispatcher.CurrentDispatcher;

    // Queued at Background priority so that the base handling has put the typed text into the
    // document before DocumentChanging listeners run.
    dispatcher.BeginInvoke(
      DispatcherPriority.Background,
      () => ProcessOnTextInput(e)
    );
  }

  protected override void OnSelectionChanged(RoutedEventArgs e)
  {
    base.OnSelectionChanged(e);
    CaretPositionChanged?.Invoke(this, e: null);
  }

  protected override void OnPreviewKeyDown(KeyEventArgs e)
  {
    base.OnPreviewKeyDown(e);

    // Iterates over a copy because handlers can push or pop the stack while handling a key;
    // iteration stops once any handler marks the event handled.
    foreach (var inputHandler in new List<AutoCompletionWindowBase.InputHandler>(
               stackedInputHandlers
             ))
    {
      if (e.Handled) return;
      inputHandler.OnPreviewKeyDown(e);
    }
  }

  protected void BeginUpdateDocument()
  {
    documentUpdateCounter++;
  }

  protected void EndUpdateDocument()
  {
    documentUpdateCounter--;
  }

  protected bool IsDocumentUpdating() => documentUpdateCounter > 0;

  /// <summary>
  ///   Updates the RichTextBox from text string.
  /// </summary>
  /// <param name="text">text to parse</param>
  public virtual void UpdateDocumentFromText(string? text)
  {
    // Null or empty text still gets one empty paragraph, so the document always has a block to
    // type into.
    if (string.IsNullOrEmpty(text))
    {
      BeginUpdateDocument();
      {
        Document = new FlowDocument();
        Document.Blocks.Add(new Paragraph());
      }
      EndUpdateDocument();
      return;
    }

    BeginUpdateDocument();
    // Every line goes into one paragraph, with LineBreak inlines between lines; GetDocumentAsText
    // turns these back into NewLine.
    var lines = text.Split(new[] { NewLine }, StringSplitOptions.None);

    Document = new FlowDocument();
    var paragraph = new Paragraph();
    Document.Blocks.Add(paragraph);
    var needCaretUpdate = false;

    for (var i = 0; i < lines.Length; i++)
    {
      var sentence = lines[i];

      // Lines are scanned for references only when IntelliSense is on and the line contains some
      // trigger substring; a null trigger list means plain text.
      if (IsIntelliSenseEnabledInternal
        && IntelliSenseTriggers?.Any(trigger => sentence.Contains(trigger)) is true)
      {
        var matches = searchLinksRegex.Matches(sentence);

        if (matches.Count == 0)
        {
          paragraph.Inlines.Add(new Run(sentence));
        }
        else
        {
          needCaretUpdate |= ReplaceTriggerWithHyperlink(matches, sentence, paragraph);
        }
      }
      else
      {
        paragraph.Inlines.Add(new Run(sentence));
      }

      if (i != lines.Length - 1)
      {
        paragraph.Inlines.Add(new LineBreak());
      }
    }

    // TextValue is written while the counter is raised, so the marker is removed from the property
    // without a second rebuild.
    if (needCaretUpdate)
    {
      TextValue = TextValue!.Replace(CursorPointer, string.Empty);
    }

    EndUpdateDocument();
  }

  public virtual string GetDocumentAsText()
  {
    var result = new StringBuilder();
    foreach (var block in Document.Blocks)
    {
      if (block is not Paragraph blockAsParagraph)
      {
        continue;
      }

      foreach (Inline inline in blockAsParagraph.Inlines)
      {
        if (inline is LineBreak)
        {
          result.Append(NewLine);
        }
        else if (inline is Hyperlink hyperlink)
        {
          // Turning a hyperlink back into "@" plus its Tag keeps the text stable across rebuilds
          // only if Tag holds what followed the '@' in the matched reference.
          result.Append("@" + hyperlink.Tag);
        }
        else if (inline is Run run)
        {
          result.Append(run.Text);
        }
      }

      // Separate paragraphs are joined with NewLine, but none is added after the last one; blocks
      // other than paragraphs add nothing.
      if (block != Document.Blocks.LastBlock)
      {
        result.Append(NewLine);
      }
    }

    return result.ToString();
  }

  protected bool TryUpdateTextFromDocument()
  {
    var textFromDocument = GetDocumentAsText();
    // Returns false without writing when the text is unchanged, so no property change or rebuild
    // is raised.
    if (textFromDocument == TextValue) return false;
    TextValue = textFromDocument;
    return true;
  }

  private bool ReplaceTriggerWithHyperlink(
    IEnumerable matches,
    string sentence,
    Paragraph paragraph
  )
  {
    var needCaretUpdate = false;
    var needUpdateText = false;

    // Regex matches never overlap, so keying by start index gives unique keys and a direct lookup
    // while walking the sentence.
    var links = matches
      .Cast<Match>()
      .ToDictionary(match => match.Index, match => match.Value);

    var stringBuilder = new StringBuilder();
    TextPointer? caretPosition = null;

    // Plain characters are buffered and flushed as a run before each reference and at the sentence
    // end; each reference becomes a hyperlink, or plain text when CreateHyperlink returns null.
    for (var i = 0; i < sentence.Length; i++)
    {
      if (links.ContainsKey(i))
      {
        AddStringToParagraphOrCalculateCursorPosition();
        AddHyperlinkToParagraphOrPlainText(ref i);
      }
      else
      {
        stringBuilder.Append(sentence[i]);

        if (i == sentence.Length - 1)
        {
          AddStringToParagraphOrCalculateCursorPosition();
        }
      }

      if (needCaretUpdate)
      {
        // If the flushed text was only the marker, no run was added and the caret falls back to
        // the end of the last inline, just after the preceding hyperlink.
        CaretPosition = caretPosition ?? paragraph.Inlines.LastInline.ContentEnd;
        needCaretUpdate = false;
      }
    }

    return needUpdateText;

    // Adds all string from string builder to paragraph or calculates cursor position
    void AddStringToParagraphOrCalculateCursorPosition()
    {
      var str = stringBuilder.ToString();

      // Example: a buffer of "<> rest" is added as " rest" and the caret goes to the start of that
      // run; the marker is not kept at its exact position inside the run.
      if (str.Contains(CursorPointer))
      {
        needCaretUpdate = true;
        needUpdateText = true;
        str = str.Replace(CursorPointer, string.Empty);
      }
      
      if (!string.IsNullOrEmpty(str))
      {
        paragraph.Inlines.Add(str);

        if (needCaretUpdate)
        {
          caretPosition = paragraph.Inlines?.LastInline?.ContentStart;
        }
      }
    }

    void AddHyperlinkToParagraphOrPlainText(ref int index)
    {
      stringBuilder.Clear();

      var trigger = links[index];
      var link = CreateHyperlink(trigger);

      if (link != null)
      {
        paragraph.Inlines.Add(link);
      }
      else
      {
        paragraph.Inlines.Add(trigger);
      }

      // Moves the index to the reference's last character so the loop's increment resumes right
      // after it; for "@{a}" at index 0, i becomes 3.
      index = index + (trigger.Length - 1);
    }
  }

  private int ColumnNumber()
  {
    var caretPosition = CaretPosition;
    var lineStartOfLine = CaretPosition.GetLineStartPosition(0);

    if (lineStartOfLine is null) return 0;

    // Counts TextPointer symbols from the line start to the caret, minus one, never below zero;
    // zero when no line start is found.
    return Math.Max(lineStartOfLine.GetOffsetToPosition(caretPosition) - 1, 0);
  }

  private int LineNumber()
  {
    var lineStartOfLine = CaretPosition.GetLineStartPosition(0);
    var lineStartOfDocument = Document.ContentStart.GetLineStartPosition(0);
    var lineNumber = 1;

    if (lineStartOfLine is not null && lineStartOfDocument is not null)
    {
      // Steps line starts forward from the document start, counting each step, until it passes the
      // caret's line start or there is no next line.
      while (true)
      {
        if (lineStartOfLine.CompareTo(lineStartOfDocument) < 0) break;
        lineStartOfDocument = lineStartOfDocument.GetLineStartPosition(1, out var count);

        if (count == 0) break;
        lineNumber++;
      }
    }

    return lineNumber;
  }
}
