// Plain stand-in for the native holders of Fusion API object pointers that 049's managed wrappers own
// (049's own AttributeHandle.cs, DataProjectHandle.cs, ToolbarTabHandle.cs are native code over the Fusion C++ API
// and left out): each holds the host stand-in object instead; disposing lets go of it.
using System;
using Fusion.StandIn;

public class DataProjectHandle : IDisposable
{
    public DataProjectHandle(DataProject project)
    {
        Project = project;
    }

    public DataProject Project { get; private set; }

    public void Dispose()
    {
        Project = null;
    }
}

public class ToolbarTabHandle : IDisposable
{
    public ToolbarTabHandle(ToolbarTab tab)
    {
        Tab = tab;
    }

    public ToolbarTabHandle(ToolbarTabHandle other)
    {
        Tab = other?.Tab;
    }

    public ToolbarTab Tab { get; private set; }

    public void Dispose()
    {
        Tab = null;
    }
}

public class AttributeHandle : IDisposable
{
    public AttributeHandle(Fusion.StandIn.Attribute attribute)
    {
        Attribute = attribute;
    }

    public Fusion.StandIn.Attribute Attribute { get; private set; }

    public void Dispose()
    {
        Attribute = null;
    }
}

/// <summary>The holder of a timeline feature, under the name 049's converted code gives it.</summary>
public class an
{
    public an(Feature feature)
    {
        Feature = feature;
    }

    public Feature Feature { get; }
}
