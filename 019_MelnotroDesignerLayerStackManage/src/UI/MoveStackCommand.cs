/*
 * Undoable move of a substack one slot left or right within the filtered substack list; Rollback
 * moves it back the opposite way.
 */
using System;
using System.Collections.Generic;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;

namespace Melnotro.Designer.LayerStackManager.UI
{
    internal class MoveStackCommand : ICommand
    {
        public LayerSubstack Stack { get; set; }
        public bool Left { get; set; }
        
        private void Move(bool left)
        {
            MasterLayerStack stack = Stack.MasterStack;
            int filteredIndex = stack.FilteredSubstacks.IndexOf(Stack);


            // A stack already at the edge in that direction is left in place, and no update
            // bracket is opened.
            if (left)
            {
                if (filteredIndex == 0)
                {
                    return;                    
                }
            }
            else
            {
                if (filteredIndex >= stack.FilteredSubstacks.Count - 1)
                {
                    return;                    
                }
            }

            stack.BeginUpdate();
            try
            {
                stack.Substacks.Remove(Stack);
                // The filtered neighbour position is converted back to a Substacks index after the
                // stack has been removed, so the mapping is done against the list without it.
                stack.Substacks.Insert(stack.FilteredIndexToSubstackIndex(filteredIndex + (left ? -1 : 1)), Stack);
            }
            finally
            {
                stack.EndUpdate();
            }
        }

        public void Execute()
        {
            Move(Left);
        }

        public void Rollback()
        {
            Move(!Left);
        }
    }
}
