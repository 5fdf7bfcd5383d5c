/*
 * Groups a board component with a group number, optional variant parameters and a variant name in
 * a tuple, and gives the entries an order and an equality. Comparison runs by group, then variant
 * name, then whether parameters exist, then variation kind and parameter sequence. The board
 * component itself takes no part in comparison, equality or hashing.
 */
using System;
using System.Collections.Generic;
using EDP;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.BillOfMaterials
{
    public class VariantBoardComponent :
        Tuple<int, BoardComponent, Tuple<TVariationKind, IEnumerable<Tuple<string, string>>>, string>, IComparable<VariantBoardComponent>
    {
        #region Constructor

        public VariantBoardComponent(int group, BoardComponent boardComponent, Tuple<TVariationKind, IEnumerable<Tuple<string, string>>> variantParameters, string variantName) :
            base(group, boardComponent, variantParameters, variantName)
        {
        }
        public int Group => Item1;

        public BoardComponent BoardComponent => Item2;

        public Tuple<TVariationKind, IEnumerable<Tuple<string, string>>> VariantParameters => Item3;

        public string VariantName => Item4;

        #endregion

        /// <summary>
        /// Entries with parameters sort before entries without; for example, two entries with equal
        /// group and name compare as -1 when only this one has parameters. Names compare through
        /// Helper.NullableCompare and parameter lists through Helper.SequenceCompare. Other must
        /// not be null, since other.Group is read at once.
        /// </summary>
        public int CompareTo(VariantBoardComponent other)
        {
            var result = Group.CompareTo(other.Group);
            if (result == 0)
            {
                result = Helper.NullableCompare(VariantName, other.VariantName);
                if (result == 0)
                {
                    var leftHasParams = this.VariantParameters != null;
                    var rightHasParams = other.VariantParameters != null;
                    if (leftHasParams != rightHasParams)
                        return rightHasParams.CompareTo(leftHasParams);
                    if (leftHasParams)
                    {
                        result = VariantParameters.Item1.CompareTo(other.VariantParameters.Item1);
                        if (result == 0)
                            result = Helper.SequenceCompare(VariantParameters.Item2, other.VariantParameters.Item2);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Equal when CompareTo returns 0, so two entries for different components with the same
        /// group, name and parameters are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var item = obj as VariantBoardComponent;
            return item != null && CompareTo(item) == 0;
        }

        /// <summary>
        /// XORs the group with the hashes of the variation kind, the parameter sequence and the
        /// name; null parameters or a null name add nothing.
        /// </summary>
        public override int GetHashCode()
        {
            var result = Group;
            var param = VariantParameters;
            if (param != null)
            {
                result ^= param.Item1.GetHashCode();
                result ^= Helper.SequenceHashCode(param.Item2);
            }
            if (VariantName != null)
                result ^= VariantName.GetHashCode();
            return result;
        }

        /// <summary>
        /// True whenever variant parameters are present, whatever the name holds.
        /// </summary>
        public bool IsSeparateRow => VariantParameters != null;
    }

}
