/*
 * Board design data for the Creo plug-in: passes component types, holes, cutouts and areas to
 * BoardDesignData with both boolean flags false and keeps the BoardContext alongside for later
 * use.
 */
using System.Collections.Generic;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    public class CreoBoardDesignData : BoardDesignData
    {
        public CreoBoardDesignData(
            BoardContext context,
            IEnumerable<BoardComponentType> componentTypes,
            IEnumerable<BoardHole> holes,
            IEnumerable<BoardCutout> cutouts,
            IEnumerable<BoardArea> boardareas,
            IErrorHandlingService errorHandlingService) : base(componentTypes, holes, cutouts, boardareas, false, errorHandlingService, false)
        {
            Context = context;
        }

        public BoardContext Context { get; }
    }
}
