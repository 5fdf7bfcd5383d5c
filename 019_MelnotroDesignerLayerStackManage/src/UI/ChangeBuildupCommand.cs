/*
 * Composite command that switches the board buildup. Its child commands are fetched from the
 * buildup service for the target buildup just before executing. Afterwards, the UI's selected
 * buildup and the master stack's style are set to match; rollback restores OldBuildup in the same
 * way.
 */
using Melnotro.Designer.LayerStackManager.Interfaces.UI;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.LayerStackManager.UI
{
    internal class ChangeBuildupCommand : CompositeCommand
    {
        [Import]
        private IBuildupService buildupService;
        
        public BuildupType Buildup { get; set; }
        
        public BuildupType OldBuildup { get; set; }

        public IEditorUI UI { get; set; }

        private void ChangeBuildupTo(BuildupType buildupType)
        {
            Commands = buildupService.GetRebuildLayersCommands(new RebuildLayersConfiguration()
            {
                Buildup=buildupType,
                MasterStack = UI.MasterStack,
                UI=UI
            });
        }

        /// <summary>
        /// Runs inside CompositeCommand.Execute before the child loop, so Commands is rebuilt on
        /// every execution; buildupService must already have been composed into this object.
        /// </summary>
        protected override void OnBeforeExecute()
        {
            ChangeBuildupTo(Buildup);
        }

        protected override void OnAfterExecute()
        {            
            UI.SelectedBuildup = Buildup;
            UI.MasterStack.Style = BuildupTypeHelper.GetStyleFromBuildup(Buildup);
        }

        /// <summary>
        /// Left empty so that Rollback reverses the same child commands the last Execute built.
        /// </summary>
        protected override void OnBeforeRollback()
        {
        }

        protected override void OnAfterRollback()
        {
            UI.SelectedBuildup = OldBuildup;
            UI.MasterStack.Style = BuildupTypeHelper.GetStyleFromBuildup(OldBuildup);            
        }
    }
}
