/*
 * Sets up the add-in's CoDesigner commands and tears them down again. InitialiseCommands creates
 * six button definitions, stores them in the button fields, attaches their execute handlers, and
 * places all six on a tab of its own in both the assembly and the part ribbons. It also subscribes
 * to the host's new-feature and stop-command events. UnintialiseUI undoes this through the same
 * fields and the tab's internal name, so it depends on InitialiseCommands having filled them.
 */
using System.Linq;
using Inventor;

namespace Melnotro.Designer.Mcad.InventorAddIn
{
    /// <summary>
    /// The add-in's commands: the CoDesigner buttons on a panel of the assembly and part ribbons, and the
    /// host events that check the features the cutout, keepout and text note commands lead to.
    /// </summary>
    public partial class StandardAddInServer
    {
        private const string RibbonTabName = "id_TabMelnotroCoDesigner";
        private static readonly string[] RibbonNames = { "Assembly", "Part" };

        private void InitialiseCommands()
        {
            var controls = inventorApplication.CommandManager.ControlDefinitions;
            // The definitions must exist before the ribbon loop below, because each panel adds
            // controls that reference them.
            holeBtnDef = AddButton(controls, "Hole", "MelnotroCoDesignerHole", "Hole");
            cutoutBtnDef = AddButton(controls, "Cutout", "MelnotroCoDesignerCutout", "Cutout");
            keepoutBtnDef = AddButton(controls, "Keepout", "MelnotroCoDesignerKeepout", "Keepout");
            textnoteBtnDef = AddButton(controls, "Text Note", "MelnotroCoDesignerTextNote", "TextNote");
            enclosureBtnDef = AddButton(controls, "Enclosure", "MelnotroCoDesignerEnclosure", "Enclosure");
            codesignerBtnDef = AddButton(controls, "CoDesigner", "MelnotroCoDesignerPanel", "CoDesigner");

            holeBtnDef.OnExecute += HoleBtnDef_OnExecute;
            cutoutBtnDef.OnExecute += CutoutBtnDef_OnExecute;
            keepoutBtnDef.OnExecute += KeepoutBtnDef_OnExecute;
            textnoteBtnDef.OnExecute += TextnoteBtnDef_OnExecute;
            enclosureBtnDef.OnExecute += EnclosureBtnDef_OnExecute;
            codesignerBtnDef.OnExecute += CodesignerBtnDef_OnExecute;

            foreach (var ribbonName in RibbonNames)
            {
                // Each ribbon gets a tab under the same internal name, RibbonTabName, and
                // UnintialiseUI later finds the tab by that name to delete it.
                var tab = inventorApplication.UserInterfaceManager.Ribbons[ribbonName].RibbonTabs
                    .Add("CoDesigner", RibbonTabName, ClientId);
                var panel = tab.RibbonPanels.Add("Melnotro CoDesigner", "id_PanelMelnotroCoDesigner", ClientId);
                foreach (var button in new[] { holeBtnDef, cutoutBtnDef, keepoutBtnDef, textnoteBtnDef, enclosureBtnDef, codesignerBtnDef })
                {
                    panel.CommandControls.AddButton(button, true);
                }
            }

            inventorApplication.ModelingEvents.OnNewFeature += ModelingEvents_OnNewFeature;
            inventorApplication.UserInputEvents.OnStopCommand += UserInputEvents_OnStopCommand;
        }

        /// <summary>
        /// The icon is taken from the add-in's resources when it holds one named after the command.
        /// </summary>
        private ButtonDefinition AddButton(ControlDefinitions controls, string displayName, string internalName, string iconName)
        {
            // Takes the first resource whose name ends in "." + iconName + ".png"; for example,
            // "TextNote" matches a name ending ".TextNote.png". If none matches, the icon is null
            // and the button has no image.
            var resource = typeof(StandardAddInServer).Assembly.GetManifestResourceNames()
                .FirstOrDefault(n => n.EndsWith("." + iconName + ".png"));
            var icon = resource != null ? GetIcon(resource) : null;
            // The display name also serves as the description and the tooltip, and one image is
            // passed as both the standard and the large icon.
            return controls.AddButtonDefinition(displayName, internalName, CommandTypesEnum.kShapeEditCmdType, ClientId,
                displayName, displayName, icon, icon);
        }

        private void UnintialiseUI()
        {
            if (inventorApplication == null)
            {
                return;
            }

            // Detaches the event handlers before deleting any UI.
            inventorApplication.ModelingEvents.OnNewFeature -= ModelingEvents_OnNewFeature;
            inventorApplication.UserInputEvents.OnStopCommand -= UserInputEvents_OnStopCommand;

            foreach (var ribbonName in RibbonNames)
            {
                // The null-conditional call skips a tab lookup that yields null.
                inventorApplication.UserInterfaceManager.Ribbons[ribbonName].RibbonTabs[RibbonTabName]?.Delete();
            }

            foreach (var button in new[] { holeBtnDef, cutoutBtnDef, keepoutBtnDef, textnoteBtnDef, enclosureBtnDef, codesignerBtnDef })
            {
                // Skips any definition that was never created.
                button?.Delete();
            }

            CoDesignerWindow?.Delete();
        }
    }
}
