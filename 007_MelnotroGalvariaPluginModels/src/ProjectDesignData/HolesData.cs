/*
 * Gathers drilling facts per hole kind: mechanical, laser, non-plated and plated through holes
 * each have a presence flag, a count, a minimum diameter and an aspect ratio kept as a string.
 * Flags and counts are separate settable properties, and the class itself does not tie a flag to
 * its count. Via options are kept as a set, so each option appears once.
 */
using Melnotro.Galvaria.Contracts.Model.ProjectDesignData;
using PCB;
using System.Collections.Generic;

#nullable enable
namespace Melnotro.Galvaria.Plugin.Models.ProjectDesignData
{
    public class HolesData : IHolesData
    {
        public bool IsMechanicalDrillPresent { get; set; }
        public bool IsLaserDrillPresent { get; set; }
        public bool IsNonPlatedThroughHolePresent { get; set; }
        public bool IsPlatedThroughHolePresent { get; set; }
        public int MechanicalDrillHoleCount { get; set; }
        public int LaserDrillHoleCount { get; set; }
        public int NonPlatedThroughHoleCount { get; set; }
        public int PlatedThroughHoleCount { get; set; }
        public ISet<TManufacturingViaOption> ViaOptions { get; set; }
        public int MinMechanicalDrillHoleDiameter { get; set; }
        public string MinMechanicalDrillAspectRatio { get; set; }
        public int MinLaserDrillHoleDiameter { get; set; }
        public string MinLaserDrillAspectRatio { get; set; }
        public int MinNonPlatedThroughHoleDiameter { get; set; }
        public string MinNonPlatedThroughHoleAspectRatio { get; set; }
        public int MinPlatedThroughHoleDiameter { get; set; }
        public string MinPlatedThroughHoleAspectRatio { get; set; }
    }
}
