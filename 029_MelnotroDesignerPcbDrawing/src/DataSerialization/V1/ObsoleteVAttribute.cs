/*
 * Defines a family of attributes that tag a member with a fixed version number. The base Version
 * is a getter-only auto-property that is never assigned, so it reads 0. Each subclass overrides it
 * with a constant, from 16 to 24, and this file defines no subclass for 22 or 23.
 */
using System;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

public class ObsoleteVAttribute : Attribute
{
    public virtual int Version { get; }
}

public class ObsoleteV16 : ObsoleteVAttribute
{
    public override int Version { get; } = 16;
}

public class ObsoleteV17 : ObsoleteVAttribute
{
    public override int Version { get; } = 17;
}

public class ObsoleteV18 : ObsoleteVAttribute
{
    public override int Version { get; } = 18;
}

public class ObsoleteV19 : ObsoleteVAttribute
{
    public override int Version { get; } = 19;
}

public class ObsoleteV20 : ObsoleteVAttribute
{
    public override int Version { get; } = 20;
}

public class ObsoleteV21 : ObsoleteVAttribute
{
    public override int Version { get; } = 21;
}

public class ObsoleteV24 : ObsoleteVAttribute
{
    public override int Version { get; } = 24;
}
