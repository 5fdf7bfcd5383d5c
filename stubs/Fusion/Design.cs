// Plain stand-in for the Fusion host's design documents as 049's host library reaches them: a design's saved data
// file (folder and file name), its root component with child components (occurrences: transformation, pinned,
// visible, referenced file), its timeline of features (sketches, extrudes, holes, construction planes, snapshots)
// and attributes on each, kept in memory. Saving records the revision's description; no geometry is modelled.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fusion.StandIn
{
    /// <summary>A design document: root component, timeline and where it is saved.</summary>
    public class Design : AttributableObject
    {
        public Design(string name)
        {
            Name = name;
            Root = new Occurrence(name, this, null);
        }

        public string Name { get; set; }
        /// <summary>The folder and file name it is saved as; null folder until saved.</summary>
        public DataFolder Folder { get; set; }
        public string FileName { get; set; }
        public bool IsModified { get; set; }
        public bool IsVisible { get; set; } = true;
        public bool IsClosed { get; set; }
        /// <summary>False while the referenced documents have newer versions than the ones placed.</summary>
        public bool IsUpToDate { get; set; } = true;
        /// <summary>The kinds of product the document holds (design, drawing ...).</summary>
        public List<string> ProductTypes { get; } = new List<string>();
        public Occurrence Root { get; }
        public List<Feature> Timeline { get; } = new List<Feature>();
        /// <summary>How many timeline features are rolled forward (the marker); all when at the end.</summary>
        public int TimelineMarker { get; set; }
        public List<string> RevisionDescriptions { get; } = new List<string>();
        /// <summary>Other designs this one places as referenced components.</summary>
        public List<Design> ReferencedDesigns { get; } = new List<Design>();

        /// <summary>Saves into its folder under its name; false when it has no folder yet.</summary>
        public bool Save(string description)
        {
            if (Folder == null)
                return false;
            if (FileName == null)
                FileName = Name;
            if (!Folder.Files.Contains(FileName))
                Folder.Files.Add(FileName);
            Folder.FileVersions[FileName] = (Folder.FileVersions.TryGetValue(FileName, out int version) ? version : 0) + 1;
            RevisionDescriptions.Add(description);
            IsModified = false;
            return true;
        }

        /// <summary>Every component below the root, depth first.</summary>
        public IEnumerable<Occurrence> AllOccurrences() => Root.Descendants();

        /// <summary>Every object carrying attributes: the design, its components and its timeline features.</summary>
        public IEnumerable<AttributableObject> AllAttributableObjects() =>
            new AttributableObject[] { this }.Concat(AllOccurrences()).Concat(Timeline);
    }

    /// <summary>A component placed in a design (an occurrence), with its own features and sketches.</summary>
    public class Occurrence : AttributableObject
    {
        public Occurrence(string name, Design design, Occurrence parent)
        {
            Id = Guid.NewGuid().ToString("N");
            Name = name;
            Design = design;
            Parent = parent;
            parent?.Children.Add(this);
        }

        public string Id { get; }
        public string Name { get; set; }
        public Design Design { get; }
        public Occurrence Parent { get; private set; }
        public List<Occurrence> Children { get; } = new List<Occurrence>();
        /// <summary>4x4 placement, row-major, its translation (row 3) in centimetres; identity at first.</summary>
        public double[,] Transform { get; set; } = { { 1, 0, 0, 0 }, { 0, 1, 0, 0 }, { 0, 0, 1, 0 }, { 0, 0, 0, 1 } };
        public bool IsPinned { get; set; }
        public bool IsVisible { get; set; } = true;
        public bool IsGrounded { get; set; }
        /// <summary>The data file a referenced component comes from; null for a local one.</summary>
        public DataFolder ReferencedFolder { get; set; }
        public string ReferencedFileName { get; set; }
        public int RevisionId { get; set; } = 1;
        public bool IsDeleted => Parent == null && Design.Root != this;

        public IEnumerable<Occurrence> Descendants() => Children.SelectMany(c => new[] { c }.Concat(c.Descendants()));

        /// <summary>The component's own timeline features.</summary>
        public IEnumerable<Feature> Features => Design.Timeline.Where(f => f.Owner == this);

        public Feature AddFeature(string kind, string name)
        {
            var feature = new Feature(name, Design.Timeline) { Kind = kind, Owner = this };
            Design.IsModified = true;
            return feature;
        }

        /// <summary>Takes it and its features out of the design; false for the root or a deleted one.</summary>
        public bool Delete()
        {
            if (Parent == null)
                return false;
            foreach (Feature feature in Features.ToList())
                feature.DeleteMe();
            Parent.Children.Remove(this);
            Parent = null;
            Design.IsModified = true;
            return true;
        }
    }
}
