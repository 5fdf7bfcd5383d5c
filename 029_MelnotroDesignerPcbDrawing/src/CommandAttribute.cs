/*
 * Attribute that attaches a CommandFlags value to whatever it decorates and exposes it read-only
 * through Flags.
 */
using System;

namespace Melnotro.Designer.PcbDrawing
{
    public class CommandAttribute : Attribute
    {
        public CommandFlags Flags { get; }

        public CommandAttribute(CommandFlags flags)
        {
            this.Flags = flags;
        }
    }
}
