/*
 * Carries board design state: board, multiboard and harness data, the board outline part with its
 * assembly component, and a string-keyed model index, on top of the shared base settings.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using CreoApp.CreoHost;

using System.Collections.Generic;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    public class BoardContext : DesignContextBase
    {
        #region Constructors
        public BoardContext() : base()
        {
        }
        #endregion Constructors

        #region Public Properties
        public IDesignData BoardData { get; set; }
        public IMbaDesignData MultiboardData { get; set; }
        public IHarnessDesign HarnessData { get; set; }
        public ProPart BoardOutlinePart { get; set; }
        public ProAssemblyComponent BoardOutlineComponent { get; set; }
        /// <summary>
        /// Nothing here creates this dictionary, so it is null until a caller assigns one, and its
        /// keys compare case-sensitively unless the caller supplies another comparer.
        /// </summary>
        public Dictionary<string, ProModel> ComponentTypePartsIndex { get; set; }
        #endregion Public Properties
    }
}
