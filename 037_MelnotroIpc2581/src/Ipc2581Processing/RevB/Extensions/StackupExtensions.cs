/*
 * Adds a board's layers to the stackup under a group named after the board, then recomputes the
 * stackup's overall thickness as the sum of all group thicknesses. Groups are looked up by name
 * and created with zero thickness and tolerances when missing, so adding the same board again
 * reuses its group.
 */
namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    using System.Collections.Generic;
    using System.Linq;
    using Data;
    using PcbProcessing.Objects.Primitives;

    public static class StackupExtensions
    {
        private const string StackupGroupName = "AllStackupLayers";

        public static void AddBoard(this StackupType stackup, ParseArguments args, Board board)
        {
            // For example, a board named Main gets the group Main_AllStackupLayers.
            string boardGroupName = $"{board.Name}_{StackupGroupName}";
            StackupGroupType group = stackup.SafeGetStackupGroup(boardGroupName);
            group.AddBoard(args, board);
            // This must run after the group is filled, because it sums the group thicknesses that
            // the group's AddBoard has just set.
            DefineInternalThickenss(stackup);
        }

        private static void DefineInternalThickenss(this StackupType stackup)
        {
            stackup.OverallThickness = stackup.StackupGroups.Sum(e => e.Thickness);
        }

        private static List<StackupGroupType> SafeGetStackupGroups(this StackupType stackup)
        {
            List<StackupGroupType> stackupGroups = stackup.StackupGroups;
            if(stackupGroups == null)
            {
                stackupGroups = new List<StackupGroupType>();
                stackup.StackupGroups = stackupGroups;
            }

            return stackupGroups;
        }

        private static StackupGroupType SafeGetStackupGroup(this StackupType stackup, string name)
        {
            List<StackupGroupType> stackupGroups = stackup.SafeGetStackupGroups();
            StackupGroupType group = stackupGroups.FirstOrDefault(i => i.Name == name);
            if(group == null)
            {
                group = new StackupGroupType
                {
                    Name = name,
                    Thickness = 0,
                    TolMinus = 0,
                    TolPlus = 0
                };

                stackupGroups.Add(group);
            }

            return group;
        }
    }
}
