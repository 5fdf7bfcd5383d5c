/*
 * Holds the switches that decide which design differences are looked for. Fixed boolean flags
 * cover broad categories, and a second table is keyed first by change type and then by object
 * type. Pairs never written count as enabled, so callers only need to record what they turn off. A
 * parallel table keeps an optional text for each pair, which reads back as an empty string when
 * none was set. Nothing here compares designs; it only stores the choices that other code
 * consults.
 */
using System.Collections.Generic;
using System.ComponentModel.Composition;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic
{
    /// <summary>
    /// Exported through MEF under the policy contract, so a composition container can supply it
    /// wherever that contract is imported.
    /// </summary>
    [Export(typeof(IDesignChangesPolicy))]
    public class DesignChangesPolicy : IDesignChangesPolicy
    {
        /// <summary>
        /// detect by default footprint change 
        /// </summary>
        public bool DetectComponentTypeFootprintChange { get; set; }

        /// <summary>
        /// detect by default free 3D models change
        /// </summary>
        public bool DetectComponentTypeFree3DModelChange { get; set; }

        /// <summary>
        /// detect by component type properties changes
        /// </summary>
        public bool DetectComponentTypePropertiesChanges { get; set; }

        /// <summary>
        /// detect by component lock property change
        /// </summary>
        public bool DetectComponentLockedStateChange { get; set; }
        
        /// <summary>
        /// detect by copper layers changes
        /// </summary>
        public bool DetectCopperChanges { get; set; }

        /// <summary>
        /// detect by board color change
        /// </summary>
        public bool DetectBoardColorChange { get; set; }

        /// <summary>
        /// detect by board thickness change
        /// </summary>
        public bool DetectBoardThicknessChange { get; set; }

        /// <summary>
        /// Starts false, as do all the flags here except DetectDecalChanges, which the constructor
        /// sets to true.
        /// </summary>
        public bool SkipComponentsHoles { get; set; }

        public bool DetectViasChanges { get; set; }

        public bool HandleUnrecognizedModelAsFree3dBody { get; set; }

        public bool DetectComponentAppearanceChanges { get; set; }

        public bool DetectBoardOriginChange { get; set; }

        public bool DoNotUseCCID { get; set; }

        public bool DetectDecalChanges { get; set; }

        #region private fields
        /// <summary>
        /// The outer key is the change type and the inner key is the object type; inner maps are
        /// created on first write and are never removed.
        /// </summary>
        private readonly Dictionary<DataChangeType, Dictionary<DataChangeObjectType, bool>> enabledChanges = new Dictionary<DataChangeType, Dictionary<DataChangeObjectType, bool>>();
        /// <summary>
        /// Kept apart from enabledChanges, so a pair can have a text without an enabled entry, and
        /// the reverse.
        /// </summary>
        private readonly Dictionary<DataChangeType, Dictionary<DataChangeObjectType, string>> descriptions = new Dictionary<DataChangeType, Dictionary<DataChangeObjectType, string>>();
        #endregion

        public DesignChangesPolicy()
        {
            // Assigning false only restates the default of a bool property.
            SkipComponentsHoles = false;
            // Decals are compared unless a caller turns them off (the Fusion add-in does).
            DetectDecalChanges = true;
        }
        #region public methods
        /// <summary>
        /// A missing key at either level means enabled: after setting (A, X) to false, (A, X) reads
        /// false while (A, Y) and (B, X) still read true.
        /// </summary>
        public bool IsChangeEnableGet(DataChangeType changeType, DataChangeObjectType changeObjectType)
        {
            if (!enabledChanges.ContainsKey(changeType))
                return true;
            var typeChanges = enabledChanges[changeType];
            if (!typeChanges.ContainsKey(changeObjectType))
                return true;
            return typeChanges[changeObjectType];
        }

        /// <summary>
        /// Adds the inner map and the entry when they are absent, otherwise overwrites, so repeated
        /// calls keep only the last value.
        /// </summary>
        public void IsChangeEnableSet(DataChangeType changeType, DataChangeObjectType changeObjectType, bool value)
        {
            if (!enabledChanges.ContainsKey(changeType))
                enabledChanges.Add(changeType, new Dictionary<DataChangeObjectType, bool>());
            var typeChanges = enabledChanges[changeType];
            if (!typeChanges.ContainsKey(changeObjectType))
            {
                typeChanges.Add(changeObjectType, value);
                return;
            }
            typeChanges[changeObjectType] = value;
        }

        /// <summary>
        /// Falls back to an empty string rather than null when either key is missing.
        /// </summary>
        public string ChangeEnableDescriptionGet(DataChangeType changeType, DataChangeObjectType changeObjectType)
        {

            if (!descriptions.ContainsKey(changeType))
                return string.Empty;

            var typeDescriptions = descriptions[changeType];
            if (!typeDescriptions.ContainsKey(changeObjectType))
                return string.Empty;
            return typeDescriptions[changeObjectType];
        }
        /// <summary>
        /// Uses the same lazy two-level insertion as IsChangeEnableSet; a later call for the same
        /// pair replaces the text, and a null description is stored as given.
        /// </summary>
        public void ChangeEnableDescriptionSet(DataChangeType changeType, DataChangeObjectType changeObjectType, string description)
        {
            if (!descriptions.ContainsKey(changeType))
                descriptions.Add(changeType, new Dictionary<DataChangeObjectType, string>());

            var typeDescriptions = descriptions[changeType];
            if (!typeDescriptions.ContainsKey(changeObjectType))
            {
                typeDescriptions.Add(changeObjectType, description);
                return;
            }
            typeDescriptions[changeObjectType] = description;
        }
        #endregion
    }
}
