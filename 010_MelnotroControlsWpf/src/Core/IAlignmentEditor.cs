/*
 * Contract for an editor that raises AlignmentChanged and can return a preview value as a string.
 */
using System;

namespace Melnotro.Controls.Wpf.Core;

public interface IAlignmentEditor
{
    event EventHandler<EventArgs> AlignmentChanged;

    string PreviewValue();
}
