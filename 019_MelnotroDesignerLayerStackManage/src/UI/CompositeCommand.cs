/*
 * Runs a list of child commands as one undoable step: Execute runs them in order and Rollback
 * undoes them in reverse. Each pass is bracketed by hooks for subclasses and, when MasterStack is
 * set, by BeginUpdate and EndUpdate on it.
 */
using System;
using System.Linq;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;
using System.ComponentModel.Composition;
using Melnotro.Designer.LayerStackManager.Interfaces.Composition;

namespace Melnotro.Designer.LayerStackManager.UI
{
    internal class CompositeCommand : ICommand
    {
        [Import]
        private IComponentCompositionService componentCompositionService;

        /// <summary>
        /// May be left unset until OnBeforeExecute, which runs before the loop reads it.
        /// </summary>
        public ICommand[] Commands { get; set; }

        public MasterLayerStack MasterStack { get; set; }

        protected virtual void OnBeforeExecute()
        {
        }

        protected virtual void OnAfterExecute()
        {
        }

        protected virtual void OnBeforeRollback()
        {
        }

        protected virtual void OnAfterRollback()
        {
        }

        public void Execute()
        {
            if (MasterStack != null)
            {
                MasterStack.BeginUpdate();
            }
            OnBeforeExecute();
            foreach (ICommand command in Commands)
            {
                // Each child's imports are composed just before it runs. Rollback does not
                // compose, so it relies on Execute having done so.
                componentCompositionService.SatisfyImportsOnce(command);
                command.Execute();
            }
            OnAfterExecute();
            if (MasterStack != null)
            {
                MasterStack.EndUpdate();
            }
        }

        public void Rollback()
        {
            if (MasterStack != null)
            {
                MasterStack.BeginUpdate();
            }
            OnBeforeRollback();
            // Enumerable.Reverse walks the children backwards and leaves the array's order
            // unchanged, so a later Execute still runs them forward.
            foreach (ICommand command in Enumerable.Reverse(Commands))
            {
                command.Rollback();
            }
            OnAfterRollback();
            if (MasterStack != null)
            {
                MasterStack.EndUpdate();
            }
        }
    }
}
