using Melnotro.Ipc2581.PcbProcessing.Objects;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives;

using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Ipc2581.Utilities
{
    /// <summary>
    /// Maps each net joined to others by net-tie copper onto one combined net; CollectNetTies must
    /// run before GetActualNet for the mapping to apply.
    /// </summary>
    public class NetManager
    {
        private readonly Dictionary<Net, Net> netMapper = new Dictionary<Net, Net>();
        private readonly Board board;
        private readonly bool mergeNetTieNets;

        public NetManager(Board board, bool mergeNetTieNets)
        {
            this.board = board;
            this.mergeNetTieNets = mergeNetTieNets;
        }

        /// <summary>
        /// Nets that are not part of a merged group, or all nets when merging is off, are returned
        /// unchanged.
        /// </summary>
        public Net GetActualNet(PCB.IPCB_Primitive ipcbPrimitive)
        {
            Net net = Net.Parse(ipcbPrimitive);
            if (!mergeNetTieNets)
            {
                return net;
            }

            if (netMapper.TryGetValue(net, out Net mergedNet))
            {
                return mergedNet;
            }

            return net;
        }

        private List<PCB.IPCB_Pad> GetComponentPads(PCB.IPCB_Component component)
        {
            List<PCB.IPCB_Pad> pads = new List<PCB.IPCB_Pad>();

            // The iterator is destroyed in finally so it is released even if iteration throws.
            PCB.IPCB_GroupIterator iterator = PCB.IPCB_GroupHelper.GroupIterator_Create(component);
            try
            {
                iterator.SetState_FilterAll();
                PCB.IPCB_AbstractIteratorHelper.AddFilter_ObjectSet(iterator, new PCB.TObjectSet(PCB.TObjectId.ePadObject));
                PCB.IPCB_Primitive pcbPrimitive = PCB.IPCB_AbstractIteratorHelper.FirstPCBObject(iterator);
                while (pcbPrimitive != null)
                {
                    if (pcbPrimitive is PCB.IPCB_Pad pad)
                    {
                        pads.Add(pad);
                    }

                    pcbPrimitive = PCB.IPCB_AbstractIteratorHelper.NextPCBObject(iterator);
                }
            }
            finally
            {
                PCB.IPCB_GroupHelper.GroupIterator_Destroy(component, ref iterator);
            }

            return pads;
        }

        /// <summary>
        /// Pads with no net cannot join two nets and are skipped.
        /// </summary>
        private bool IsValidPad(PCB.IPCB_Pad pad)
        {
            return PCB.IPCB_PrimitiveHelper.GetState_Net(pad) != null;
        }

        /// <summary>
        /// Connect 2 nets if 2 pads in different nets are connected together
        /// and associate them to other networks (A-B) and (B-C) and (D-C)
        /// </summary>
        /// <param name="nets"></param>
        /// <param name="net1"></param>
        /// <param name="net2"></param>
        private void ProcessNets(Dictionary<Net, HashSet<Net>> nets, Net net1, Net net2)
        {
            bool hasNet1 = nets.TryGetValue(net1, out HashSet<Net> net1NodeOfTree);
            bool hasNet2 = nets.TryGetValue(net2, out HashSet<Net> net2NodeOfTree);

            // Double added networks
            if (hasNet1 && hasNet2 && net1NodeOfTree != net2NodeOfTree)
            {
                // When both nets already share one set, no branch applies and nothing changes.
                foreach (Net net in net2NodeOfTree)
                {
                    net1NodeOfTree.Add(net);
                    nets[net] = net1NodeOfTree;
                }

                net2NodeOfTree.Clear();
                return;
            }

            if (!hasNet1 && !hasNet2)
            {
                HashSet<Net> nodeTree = new HashSet<Net> { net1, net2 };
                nets.Add(net1, nodeTree);
                nets.Add(net2, nodeTree);
                return;
            }

            if (hasNet1 && !hasNet2)
            {
                net1NodeOfTree.Add(net2);
                nets.Add(net2, net1NodeOfTree);
                return;
            }

            if (!hasNet1 && hasNet2)
            {
                net2NodeOfTree.Add(net1);
                nets.Add(net1, net2NodeOfTree);
            }
        }

        /// <summary>
        /// Get all netTie according to components
        /// and binding them to their children's networks
        /// </summary>
        /// <param name="nets"></param>
        /// <param name="component"></param>
        private void ParseComponent(Dictionary<Net, HashSet<Net>> nets, PCB.IPCB_Component component)
        {
            List<PCB.IPCB_Pad> pads = GetComponentPads(component);

            if (board.RawBoard is PCB.IPCB_PrimPrim primPrim)
            {
                for (int i = 0; i < pads.Count - 1; i++)
                {
                    PCB.IPCB_Pad padA = pads[i];
                    if (!IsValidPad(padA))
                    {
                        continue;
                    }

                    for (int j = i + 1; j < pads.Count; j++)
                    {
                        PCB.IPCB_Pad padB = pads[j];
                        if (!IsValidPad(padB))
                        {
                            continue;
                        }

                        Net padANet = Net.Parse(padA);
                        Net padBNet = Net.Parse(padB);
                        if (padANet.Equals(padBNet))
                        {
                            continue;
                        }

                        if(primPrim.ArePrimsConnectedByCopper(padA, padB))
                        {
                            ProcessNets(nets, padANet, padBNet);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// If multiple network names are present in a net, merge them all
        /// </summary>
        /// <param name="nets"></param>
        /// <returns></returns>
        private Net CombineGroupName(HashSet<Net> nets)
        {
            List<string> netNames = nets.Select(n => n.Name).ToList();
            if (netNames == null)
            {
                return null;
            }

            netNames.Sort();
            return new Net(string.Join("-", netNames));
        }

        /// <summary>
        /// how to determin tha Net Tie components
        /// we use the IPCB_ComponentKind property
        /// There are only two types, ePCBComponent_NetTieBelow and ePCBComponent_NetTieBetween
        /// </summary>
        /// <returns>all Net Tie components</returns>
        private List<PCB.IPCB_Component> CollectComponents()
        {
            List<PCB.IPCB_Component> components = new List<PCB.IPCB_Component>();
            PCB.IPCB_BoardIterator boardIterator = PCB.IPCB_BoardHelper.BoardIterator_Create(board.RawBoard);
            try
            {
                PCB.TObjectSet objectSet = new PCB.TObjectSet { PCB.TObjectId.eComponentObject };
                boardIterator.SetState_FilterAll();
                PCB.IPCB_AbstractIteratorHelper.AddFilter_ObjectSet(boardIterator, objectSet);
                PCB.IPCB_Primitive pcbPrimitive = PCB.IPCB_AbstractIteratorHelper.FirstPCBObject(boardIterator);
                while (pcbPrimitive != null)
                {
                    if (PCB.IPCB_PrimitiveHelper.GetState_ObjectID(pcbPrimitive) == PCB.TObjectId.eComponentObject &&
                        pcbPrimitive is PCB.IPCB_Component component &&
                        !component.IsHidden())
                    {
                        EDP.TComponentKind componentKind = PCB.IPCB_ComponentHelper.GetState_ComponentKind(component);
                        if (componentKind == EDP.TComponentKind.eComponentKind_NetTie_BOM || componentKind == EDP.TComponentKind.eComponentKind_NetTie_NoBOM)
                        {
                            components.Add(component);
                        }
                    }
                    pcbPrimitive = PCB.IPCB_AbstractIteratorHelper.NextPCBObject(boardIterator);
                }
            }
            finally
            {
                PCB.IPCB_BoardHelper.BoardIterator_Destroy(board.RawBoard, ref boardIterator);
            }
            return components;
        }

        /// <summary>
        /// we use a dictionary whose key is the network and whose value is the list of sub-networks as a collection.
        /// if we have associated networks (a - b) and (b - c) and (c - d), so we should connect them to one network just like (a - b - c - d)
        /// </summary>
        public void CollectNetTies()
        {
            List<PCB.IPCB_Component> components = CollectComponents();
            if (components.Count == 0)
            {
                return;
            }

            Dictionary<Net, HashSet<Net>> nets = new Dictionary<Net, HashSet<Net>>();
            foreach (PCB.IPCB_Component component in components)
            {
                ParseComponent(nets, component);
            }

            if (nets.Count == 0)
            {
                return;
            }

            // Groups by set reference, so each distinct shared set yields one entry regardless of
            // how many nets point to it.
            List<HashSet<Net>> targetNets = nets
                .GroupBy(p => p.Value, p => p.Key)
                .Select(g => g.Key)
                .ToList();     
            foreach (HashSet<Net> targetNet in targetNets)
            {
                // here we have been ensured that there is no connection between any two networks, so its length is at least more than one, but for safety I'm checking it here again.
                if (targetNet.Count == 1)
                {
                    continue;
                }

                Net combineName = CombineGroupName(targetNet);
                if (combineName != null)
                {
                    foreach (Net netItem in targetNet)
                    {
                        netMapper.Add(netItem, combineName);
                    }
                }
            }
        }
    }
}
