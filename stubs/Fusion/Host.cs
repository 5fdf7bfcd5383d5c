// Plain stand-in for the Fusion host's data and user-interface objects that 049's host library wraps (the native
// Fusion API is reachable only inside the Fusion process): data projects with folders and files, toolbar tabs,
// attributes and timeline features, kept in memory.
using System;
using System.Collections.Generic;

namespace Fusion.StandIn
{
    /// <summary>A folder of the host's data panel; files are kept by name.</summary>
    public class DataFolder
    {
        public DataFolder(string name, DataFolder parent)
        {
            Id = Guid.NewGuid().ToString("N");
            Name = name;
            Parent = parent;
        }

        public string Id { get; }
        public string Name { get; set; }
        public DataFolder Parent { get; }
        public List<DataFolder> Folders { get; } = new List<DataFolder>();
        public List<string> Files { get; } = new List<string>();
        /// <summary>How many versions of each file were saved.</summary>
        public Dictionary<string, int> FileVersions { get; } = new Dictionary<string, int>();

        public DataFolder AddFolder(string name)
        {
            var folder = new DataFolder(name, this);
            Folders.Add(folder);
            return folder;
        }
    }

    /// <summary>A project of the host's data panel: the root folder of its tree.</summary>
    public class DataProject : DataFolder
    {
        public DataProject(string name) : base(name, null)
        {
        }
    }

    /// <summary>A tab of the host's toolbar.</summary>
    public class ToolbarTab
    {
        public ToolbarTab(string id, string name)
        {
            Id = id;
            Name = name;
        }

        public string Id { get; }
        public string Name { get; }
    }

    /// <summary>A named value in a group, stored on a host object.</summary>
    public class Attribute
    {
        public Attribute(string groupName, string name, string value)
        {
            GroupName = groupName;
            Name = name;
            Value = value;
        }

        public string GroupName { get; }
        public string Name { get; }
        public string Value { get; set; }
    }

    /// <summary>A host object that carries attributes (named values in groups); one value per group and name.</summary>
    public class AttributableObject
    {
        public List<Attribute> Attributes { get; } = new List<Attribute>();

        public Attribute FindAttribute(string groupName, string name) =>
            Attributes.Find(a => a.GroupName == groupName && a.Name == name);

        public Attribute SetAttribute(string groupName, string name, string value)
        {
            Attribute attribute = FindAttribute(groupName, name);
            if (attribute == null)
                Attributes.Add(attribute = new Attribute(groupName, name, value));
            else
                attribute.Value = value;
            return attribute;
        }
    }

    /// <summary>A feature in a design's timeline; deleting it takes it out of its timeline.</summary>
    public class Feature : AttributableObject
    {
        public Feature(string name, List<Feature> timeline)
        {
            Name = name;
            Timeline = timeline;
            timeline?.Add(this);
        }

        public string Name { get; set; }
        public List<Feature> Timeline { get; }
        /// <summary>Where a point-placed feature (a hole) sits: x, y, z in centimetres.</summary>
        public double[] Location { get; set; }
        public bool IsDeleted { get; private set; }
        /// <summary>What the feature is ("Sketch", "Extrude", "Hole", "Plane", "Snapshot"), its operation, the component
        /// it belongs to and, for an extrude, its distance (centimetres, the host's length unit) and profile sketch.</summary>
        public string Kind { get; set; }
        public string Operation { get; set; }
        public Occurrence Owner { get; set; }
        public double Distance { get; set; }
        public Feature Profile { get; set; }
        public double[] Points { get; set; }
        /// <summary>A sketch's curves (the host's lines and arcs in centimetres; curves of other kinds as the host
        /// library's shapes), its plane's distance from the XY plane (centimetres), and a feature's colour (ARGB) with the
        /// appearance name it was given.</summary>
        public List<object> Geometry { get; } = new List<object>();
        public double Offset { get; set; }
        public int? Color { get; set; }
        public string ColorName { get; set; }
        /// <summary>The feature's named values (a hole's diameter and counter sizes ...).</summary>
        public Dictionary<string, double> Parameters { get; } = new Dictionary<string, double>();
        /// <summary>A suppressed feature stays in the timeline but is not computed.</summary>
        public bool IsSuppressed { get; set; }
        /// <summary>Whether the feature's body is shown (its light bulb).</summary>
        public bool IsVisible { get; set; } = true;

        public bool DeleteMe()
        {
            if (IsDeleted)
                return false;
            Timeline?.Remove(this);
            IsDeleted = true;
            return true;
        }
    }
}
