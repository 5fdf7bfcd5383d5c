/*
 * Takes a snapshot of an arc's geometry when it is constructed, and can later either restore that
 * snapshot or record the differences as commands. The snapshot is a detached ArcDocumentItem with
 * a null document. CopyTo fills it in the constructor, so the snapshot holds the state before
 * editing began. CommitChanges compares that snapshot with the arc's current values. It runs one
 * property-change command per differing property, grouped inside a multi-command transaction.
 */
using System;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands.SpecialSigns;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Arc
{
    public class ArcState
    {
        private readonly ArcDocumentItem target;
        private readonly ArcDocumentItem oldState;

        private ICommandsService CommandsService { get; }


        public ArcState(ICommandsService commandsService, ArcDocumentItem target)
        {
            this.target = target;
            this.CommandsService = commandsService;

            // The snapshot item is created with no document, so it serves only as a holder for
            // copied values.
            this.oldState = new ArcDocumentItem(null);

            this.StoreState();
        }

        private void StoreState()
        {
            this.target.CopyTo(this.oldState);
        }

        /// <summary>
        /// Copies the snapshot back onto the arc, with notifications suspended while every field is
        /// overwritten.
        /// </summary>
        public void RestoreState()
        {
            using (this.target.SuspendPropertyNotifications())
            {
                this.oldState.CopyTo(this.target);
            }
        }

        public void CommitChanges()
        {
            if (this.target == null)
            {
                return;
            }

            // If a transaction is already open, the commands join it; otherwise this method opens
            // its own transaction and commits it in finally, so the transaction is closed even if
            // a command throws.
            if (this.CommandsService.IsInMultiCommandTransaction)
            {
                this.RunPropertiesChanges();

                return;
            }

            this.CommandsService.BeginMultiCommandTransaction();

            try
            {
                this.RunPropertiesChanges();
            }
            finally
            {
                this.CommandsService.CommitMultiCommandTransaction(false);
            }
        }

        /// <summary>
        /// Points are compared first, then radius, direction and angles. Each command stores the
        /// old value from the snapshot and the new value from the arc, which already holds the new
        /// value.
        /// </summary>
        private void RunPropertiesChanges()
        {
            this.RunPropertyChangedCommand(this.CommandsService, (t, v) => t.ExtremePoint1 = v, this.oldState.ExtremePoint1, this.target.ExtremePoint1);
            this.RunPropertyChangedCommand(this.CommandsService, (t, v) => t.ExtremePoint2 = v, this.oldState.ExtremePoint2, this.target.ExtremePoint2);
            this.RunPropertyChangedCommand(this.CommandsService, (t, v) => t.MiddlePoint = v, this.oldState.MiddlePoint, this.target.MiddlePoint);
            this.RunPropertyChangedCommand(this.CommandsService, (t, v) => t.CenterPoint = v, this.oldState.CenterPoint, this.target.CenterPoint);
            this.RunPropertyChangedCommand(this.CommandsService, (t, v) => t.Radius = v, this.oldState.Radius, this.target.Radius);
            this.RunPropertyChangedCommand(this.CommandsService, (t, v) => t.IsClockwiseAngle = v, this.oldState.IsClockwiseAngle, this.target.IsClockwiseAngle);
            this.RunPropertyChangedCommand(this.CommandsService, (t, v) => t.StartAngle = v, this.oldState.StartAngle, this.target.StartAngle);
            this.RunPropertyChangedCommand(this.CommandsService, (t, v) => t.EndAngle = v, this.oldState.EndAngle, this.target.EndAngle);
        }

        private void RunPropertyChangedCommand<T>(ICommandsService commandService, Action<ArcDocumentItem, T> propertySetter, T oldValue, T value)
        {
            // Equal values produce no command, so an unchanged arc adds nothing to the
            // transaction.
            if (oldValue.Equals(value))
            {
                return;
            }

            commandService.Execute(new PropertyChangeExtendedCommand<ArcDocumentItem, T>(this.target, this.target.Document, propertySetter, oldValue, value, this.OnPropertyFailedToSetup));
        }

        private void OnPropertyFailedToSetup(Exception e)
        {
        }

    }
}
