/*
 * Wraps a board component with its designator, kind, and the comment and footprint parsed from its
 * detail text, plus lazily built pad and net sets. Pads come from iterating the component's own
 * objects through the context. Nets and the SMT flag are derived from those pads, so the first
 * read of Nets, IsSMT or HasPads also triggers pad collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using EDP;
using PCB;


namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Pcb.Primitives
{
    public class PcbComponent : PcbPrimitive
    {
        private readonly Lazy<HashSet<PcbPad>> pads;
        private readonly Lazy<HashSet<PcbNet>> nets;
        private readonly Lazy<bool> isSMT;
        /// <summary>
        /// Extracts the comment and footprint from the detail text; each group backtracks to stop
        /// at the whitespace before the next label. For example, "Component R1 Comment: 10k
        /// Footprint: 0603" yields comment "10k" and footprint "0603".
        /// </summary>
        private static readonly Regex detailsRegex =
            new Regex(@"Component\s+(?<component>\S.*)\s+Comment:\s*(?<comment>\S.*)\s+Footprint:\s*(?<footprint>\S.*)");

        public PcbComponent(PcbContext pcbContext, PCB.IPCB_Component component)
            : base(pcbContext, component)
        {
            pads = new Lazy<HashSet<PcbPad>>(CollectPads);
            nets = new Lazy<HashSet<PcbNet>>(CollectNets);
            // A component with no pads reports true here, because All over an empty sequence is
            // true; check HasPads alongside it.
            isSMT = new Lazy<bool>(() => Pads.All(x=>x.IsSmt));
            RefDes = InnerObject.GetState_SourceDesignator();
            IsBGA = InnerObject.GetState_IsBGA();
            ComponentKind = InnerObject.GetState_ComponentKind();

            var details = InnerObject.GetState_DetailString();
            var match = detailsRegex.Match(details);
            // When the detail text does not match, Comment, Footprint and PartNumber all stay
            // null.
            if (match.Success)
            {
                Comment = match.Groups["comment"].Value;
                Footprint = match.Groups["footprint"].Value;
                // Joins the two values with a fixed separator, so "10k" and "0603" become
                // "10k&&&&0603".
                PartNumber = Comment + "&&&&" + Footprint;
            }
        }

        public new PCB.IPCB_Component InnerObject => (PCB.IPCB_Component)base.InnerObject;

        public string RefDes { get; }

        public bool IsBGA { get; }

        public string PartNumber { get; }

        public string Comment { get; }

        public string Footprint { get; }

        public bool IsSMT => isSMT.Value;
        public bool HasPads => Pads.Any();

        public TComponentKind ComponentKind { get; }

        public IEnumerable<PcbPad> Pads => pads.Value;

        public IEnumerable<PcbNet> Nets => nets.Value;

        public override string ToString()
        {
            return RefDes;
        }

        /// <summary>
        /// Standard, net-tie-in-BOM and jumper kinds count as BOM parts; every other kind,
        /// including graphical and mechanical, does not.
        /// </summary>
        public bool IsBomComponent()
        {
            return ComponentKind == TComponentKind.eComponentKind_Standard ||
                   ComponentKind == TComponentKind.eComponentKind_NetTie_BOM ||
                   ComponentKind == TComponentKind.eComponentKind_Jumper;
        }

        private HashSet<PcbPad> CollectPads()
        {
            return Context.Invoke(() => new HashSet<PcbPad>
                (InnerObject.GetIterator()
                    .FilterObjects(TObjectId.ePadObject)
                    .Cast<PCB.IPCB_Pad>()
                    .Select(x => Context.GetPad(x))));
        }

        private HashSet<PcbNet> CollectNets()
        {
            // Pads with no net are skipped, and the set collapses several pads on the same net
            // into one entry.
            return new HashSet<PcbNet>(Pads.Select(x => x.Net).Where(x => x != null));
        }
    }
}
