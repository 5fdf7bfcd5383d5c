/*
 * Anchors a special sign to a snap primitive through a snap ID, the resolved snap, an offset and a
 * target item ID. The SnapId and Snap setters keep the two linked: setting a snap copies its ID,
 * and setting a different ID drops the resolved snap.
 */
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>Specifies the way a <see cref="SpecialSign"/> point is anchored.</summary>
    public class SpecialSignAnchor
    {
        private string m_SnapId;
        private DrawingSnapPrimitive m_Snap;

        public string SnapId
        {
            get
            {
                return m_SnapId;
            }
            set
            {
                m_SnapId = value;
                // Example: Snap has Id "A" and SnapId is set to "B", so Snap is cleared and SnapId
                // stays "B"; with no Snap the check is true and clearing has no effect.
                if (m_Snap?.Id != m_SnapId)
                {
                    Snap = null;
                }
            }
        }

        public DrawingSnapPrimitive Snap
        {
            get
            {
                return m_Snap;
            }
            set
            {
                m_Snap = value;
                // A null snap leaves SnapId as it was.
                if (m_Snap != null)
                {
                    m_SnapId = m_Snap.Id;
                }
            }
        }

        public Vector SnapPointOffset { get; set; }

        public int SnapTargetItemId { get; set; }

        /// <summary>Determines whether anchors differ otherwise than just by <see cref="Snap"/>.</summary>
        public static bool Differs(SpecialSignAnchor target1, SpecialSignAnchor target2)
        {
            // Both null counts as no difference; exactly one null counts as a difference.
            if (Equals(target1, target2) && target1 == null)
            {
                return false;
            }
            if (target1 == null || target2 == null)
            {
                return true;
            }

            var dims = target2;
            var model = target1;

            return dims.SnapId != model.SnapId ||
                !dims.SnapPointOffset.Equals(model.SnapPointOffset) ||
                dims.SnapTargetItemId != model.SnapTargetItemId;
        }

        /// <summary>Creates a copy of the current object.</summary>
        public SpecialSignAnchor Clone()
        {
            // Writes the backing fields directly so the SnapId setter cannot clear the copied
            // Snap.
            return new SpecialSignAnchor
            {
                m_SnapId = m_SnapId,
                m_Snap = m_Snap,
                SnapPointOffset = SnapPointOffset,
                SnapTargetItemId = SnapTargetItemId
            };
        }
    }
}
