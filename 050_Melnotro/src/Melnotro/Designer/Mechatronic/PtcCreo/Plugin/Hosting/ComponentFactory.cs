/*
 * Describes component placement movements and writes them into a component's element tree. Each
 * movement becomes a compound entry under the component's movement collection, holding its type,
 * reference and value.
 */
using System;
using System.Collections.Generic;
using CreoApp;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting
{
    public static class ComponentFactory
    {
        /// <summary>
        /// Each value is its declaration position, from 0 to 6, and is written as an integer, so
        /// reordering the members changes what is stored.
        /// </summary>
        public enum MovementType
        {
            PRO_ASM_TRANSLATE_X,
            PRO_ASM_TRANSLATE_Y,
            PRO_ASM_TRANSLATE_Z,
            PRO_ASM_ROTATE_X,
            PRO_ASM_ROTATE_Y,
            PRO_ASM_ROTATE_Z,
            PRO_ASM_TWIST_FIT
        }

        /// <summary>
        /// Value is the amount of the movement along or about the axis given by Reference.
        /// </summary>
        public struct Movement
        {
            public MovementType Type;
            public ReferenceDescriptor Reference;
            public double Value;
        }

        public static void SetComponentConstaints()
        {
        }

        public static void SetComponentMovements(IEnumerable<Movement> movements, CreoApp.CreoHost.ProElement componentElement)
        {
            // The component element must already contain a movement collection; if not, an
            // ArgumentException without a message is thrown.
            CreoApp.CreoHost.ProElement movementCollectionElement = componentElement.GetChildById(CreoApp.CreoHost.ProElementId.PRO_E_COMPONENT_MOVEMENTS);
            if (movementCollectionElement == null)
            {
                throw new ArgumentException();
            }

            var factory = new CreoApp.CreoHost.ProFeatureTreeFactory(movementCollectionElement);

            // Each movement adds a compound at level 1 with three level-2 children in order: type,
            // reference, value. An empty sequence adds nothing.
            foreach (var movement in movements)
            {
                factory.AppendCompound(1, CreoApp.CreoHost.ProElementId.PRO_E_COMPONENT_MOVEMENT);
                factory.AppendInteger(2, CreoApp.CreoHost.ProElementId.PRO_E_COMPONENT_MOVEMENT_TYPE, (int)movement.Type);
                factory.AppendSelection(2, CreoApp.CreoHost.ProElementId.PRO_E_COMPONENT_MOVEMENT_REF, movement.Reference);
                factory.AppendDouble(2, CreoApp.CreoHost.ProElementId.PRO_E_COMPONENT_MOVEMENT_VALUE, movement.Value);
            }
        }
    }
}
