/*
 * A rich-text file-name editor that shows the name as editable text and the extension as a greyed,
 * protected tail. FillDocument splits the text into two runs and records the bounds of the name
 * run. ProcessCaretPositionChanged runs after keys, typed text and selection changes, and pulls
 * the caret or selection back inside those bounds. Focus selects only the name. Delete is refused
 * next to the dot, Enter is swallowed after TryUpdateTextFromDocument, and each selection change
 * queues an OnSubmit.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Automation.Peers;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Threading;
using System.Text;
using Melnotro.Controls.Wpf.AutoComplete.AutomationPeers;
using Melnotro.Controls.Wpf.Helpers;

namespace Melnotro.Controls.Wpf.AutoComplete;

public class FileEditor : IntelliSenseTextBox
{
	private const string FileExtensionStart = ".";
	/// <summary>
	/// Re-entrancy guard, because moving the caret or selection here raises OnSelectionChanged,
	/// which calls ProcessCaretPositionChanged again.
	/// </summary>
	private bool isInprocessCaretPosition;
	private TextPointer? minSelectionPointer;
	private TextPointer? maxSelectionPointer;

	protected override void OnPreviewKeyDown(KeyEventArgs e)
	{
		string? nextNextCharacter = CaretPosition
			.GetNextContextPosition(LogicalDirection.Forward)?
			.GetNextInsertionPosition(LogicalDirection.Forward)?
			.GetTextInRun(LogicalDirection.Forward);
		string? currentCharacter = CaretPosition.GetTextInRun(LogicalDirection.Forward);
		// Blocks Delete when the character at the caret is the dot, or when the text two insertion
		// positions ahead starts with one, so the separator cannot be removed.
		if (e.Key == Key.Delete && (nextNextCharacter?.StartsWith(FileExtensionStart, StringComparison.Ordinal) == true || currentCharacter == FileExtensionStart))
		{
			e.Handled = true;
		}
		else if (e.Key == Key.Enter)
		{
			TryUpdateTextFromDocument();
			e.Handled = true;
		}
		else
		{
			base.OnPreviewKeyDown(e);
			ProcessCaretPositionChanged();
		}
	}

	protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
	{
		base.OnGotKeyboardFocus(e);
		SelectAllTextWithoutExtension();
	}

	protected override void OnTextInput(TextCompositionEventArgs e)
	{
		base.OnTextInput(e);
		ProcessCaretPositionChanged();
	}

	protected override void OnSelectionChanged(RoutedEventArgs e)
	{
		base.OnSelectionChanged(e);
		ProcessCaretPositionChanged();
		// Deferred to Render priority so it runs after the current selection change settles; the
		// Begin/End pair brackets OnSubmit.
		Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() =>
		{
			BeginUpdateDocument();
			OnSubmit();
			EndUpdateDocument();
		}), DispatcherPriority.Render);
	}

	private void ProcessCaretPositionChanged()
	{
		if (isInprocessCaretPosition)
		{
			return;
		}

		isInprocessCaretPosition = true;
		try
		{
			int offset = GetCaretOffset();
			// Uses the last dot, as FillDocument does; with no dot this is -1, so any offset
			// qualifies once the pointers are set.
			int maxCaretStart = GetDocumentAsText().LastIndexOf(FileExtensionStart, StringComparison.Ordinal);

			if (offset > maxCaretStart && minSelectionPointer != null && maxSelectionPointer != null)
			{
				if (Selection.Start == Selection.End)
				{
					// A bare caret past the dot, such as offset 7 in "photo.jpg", jumps back to
					// the end of "photo".
					CaretPosition = maxSelectionPointer;
				}
				else
				{
					TextPointer start = Selection.Start;
					// Start is capped too, so a selection lying wholly inside the extension
					// collapses to the end of the name.
					if (start.CompareTo(maxSelectionPointer) > 0)
					{
						start = maxSelectionPointer;
					}

					Selection.Select(start, maxSelectionPointer);
				}
			}
		}
		finally
		{
			isInprocessCaretPosition = false;
		}
	}

	public override string GetDocumentAsText()
	{
		StringBuilder stringBuilder = new StringBuilder();
		foreach (Block block in Document.Blocks)
		{
			// Every block is assumed to be a Paragraph; inlines other than Run add no text.
			foreach (Inline inline in ((Paragraph)block).Inlines)
			{
				if (inline is Run run)
				{
					stringBuilder.Append(run.Text);
				}
			}
		}

		return stringBuilder.ToString();
	}

	public override void UpdateDocumentFromText(string text)
	{
		// Null or empty input leaves the current document and selection bounds unchanged.
		if (string.IsNullOrEmpty(text))
		{
			return;
		}

		if (IsDocumentUpdating())
		{
			return;
		}

		BeginUpdateDocument();

		FillDocument(text);

		EndUpdateDocument();
	}

	private void FillDocument(string text)
	{
		Document = new FlowDocument
		{
			PageWidth = 10000
		};

		var paragraph = new Paragraph();
		Document.Blocks.Add(paragraph);

		// Splits at the last dot, so "report.final.pdf" becomes "report.final" and ".pdf"; text
		// without a dot gets an empty extension.
		var extensionStart = text.LastIndexOf(FileExtensionStart[0]);
		if (extensionStart < 0)
		{
			extensionStart = text.Length;
		}

		string fileName = text.Substring(0, extensionStart);
		string fileExtension = text.Substring(extensionStart, text.Length - extensionStart);
		paragraph.Inlines.Add(new Run(fileName));
		paragraph.Inlines.Add(new Run(fileExtension) { Foreground = ResourceHelper.GetSolidBrushByKey("TextDisabledBrush") });

		SetMinMaxSelectionPointers(paragraph);
	}

	private void SetMinMaxSelectionPointers(Paragraph paragraph)
	{
		Inline? firstInline = paragraph.Inlines.FirstOrDefault();
		if (firstInline == null)
		{
			return;
		}

		// The bounds come from the first run, which FillDocument always fills with the name part.
		minSelectionPointer = firstInline.ContentStart;

		maxSelectionPointer = firstInline.ContentEnd;
	}

	private void SelectAllTextWithoutExtension()
	{
		if (minSelectionPointer != null && maxSelectionPointer != null)
		{
			Selection.Select(minSelectionPointer, maxSelectionPointer);
		}
	}

	protected override AutomationPeer OnCreateAutomationPeer()
	{
		return new FileEditorAutomationPeer(this);
	}
}
