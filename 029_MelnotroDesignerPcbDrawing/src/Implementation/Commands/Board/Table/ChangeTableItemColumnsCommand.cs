/*
 * Undoable command that applies a change of table column widths held by a columns state manager.
 * Both width strings are read once in the constructor: the manager's current widths become the new
 * value and its previous widths the old value. The manager must therefore already hold the changed
 * layout when the command is created. Execute and Rollback each write one of the strings back to
 * the manager. When the manager also implements IStateManager, they then save its state into the
 * table item's Payload. ToString builds a cached description showing both strings shortened by
 * FormatWidths.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
namespace Melnotro.Designer.PcbDrawing.Implementation.Commands.Board.Table
{
    using System;
    using System.Linq;
    using System.Runtime.CompilerServices;
    using Interfaces.Data.Document.Page.Items.Board.Table;
    using UI.Table;

    internal class ChangeTableItemColumnsCommand : CommandBase
    {
        private readonly IColumnsStateManager columnsStateManager;

        private readonly string oldWidths;

        private readonly string newWidths;

        private string stateToString;

        internal ChangeTableItemColumnsCommand(TableItem item, IColumnsStateManager columnsStateManager)
            : base(item.Document)
        {
            this.Table = item;
            this.columnsStateManager = columnsStateManager;

            // Captured at construction, so later changes to the manager do not alter what Execute
            // and Rollback apply.
            this.newWidths = this.columnsStateManager.ColumnWidthsAsString;
            this.oldWidths = this.columnsStateManager.PreviousColumnWidthsAsString;
        }

        public TableItem Table { get; private set; }

        public override void Execute()
        {
            this.columnsStateManager.ColumnWidthsAsString = this.newWidths;
            this.UpdatePayload();
        }

        public override void Rollback()
        {
            this.columnsStateManager.ColumnWidthsAsString = this.oldWidths;
            this.UpdatePayload();
        }

        public override string ToString()
        {
            // The text is built once and kept in stateToString. Both width fields are readonly and
            // Table is only assigned in the constructor, so later calls reuse the same string.
            return this.stateToString ?? (this.stateToString = $"ChangeTableColumnsCommand(#{this.Table.Id}, old-cols:{this.FormatWidths(this.oldWidths)}, new-cols:{this.FormatWidths(this.newWidths)})");
        }

        protected string OldWidths => this.oldWidths;

        protected string NewWidths => this.newWidths;

        /// <summary>
        /// Splits on both '|' and '.', keeps the pieces at even positions and joins them with '|'.
        /// Example: "10.5|20.0" splits into 10, 5, 20, 0; indexes 0 and 2 are kept, giving "10|20".
        /// </summary>
        protected string FormatWidths(string original)
        {
            var splited = original.Split(new[] { '|', '.' });
            return string.Join("|", splited.Select((text, index) => new { text, index }).Where(pair => pair.index % 2 == 0).Select(pair => pair.text));
        }

        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        private void UpdatePayload()
        {
            // The payload is refreshed only when the manager also implements IStateManager.
            // Otherwise only the width string is changed.
            var payloadStateManager = this.columnsStateManager as IStateManager;
            if (payloadStateManager != null)
            {
                this.Table.Payload = payloadStateManager.SaveState();
            }
        }
    }
}
