/*
 * Carries harness design state on top of the shared base settings: harness data, its Creo part,
 * project data and a string-keyed model index.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using CreoApp.CreoHost;

using System.Collections.Generic;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    public class HarnessContext : DesignContextBase
    {
        #region Public Properties
        public IHarnessDesign HarnessData { get; set; }
        public ProPart HarnessPart { get; set; }
        public ProjectData Project { get; set; }
        /// <summary>
        /// Stays null until a caller assigns a dictionary.
        /// </summary>
        public Dictionary<string, ProModel> ComponentTypePartsIndex { get; set; }
        #endregion Public Properties
    }
}
