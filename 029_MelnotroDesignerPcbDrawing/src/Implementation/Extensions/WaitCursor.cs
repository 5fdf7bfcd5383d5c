/*
 * Shows the wait cursor for an instance's lifetime. Construction saves Mouse.OverrideCursor and
 * sets Cursors.Wait; Dispose restores the saved value, so nested instances restore correctly only
 * when disposed in reverse order.
 */
using System;
using System.Windows.Input;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions
{
    public class WaitCursor : IDisposable
    {
        private readonly Cursor previousCursor;

        public WaitCursor()
        {
            this.previousCursor = Mouse.OverrideCursor;
            Mouse.OverrideCursor = Cursors.Wait;
        }

        #region IDisposable members

        public void Dispose()
        {
            Mouse.OverrideCursor = this.previousCursor;
        }

        #endregion
    }
}
