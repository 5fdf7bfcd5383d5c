/*
 * Lists 16 pen mix modes numbered 0 to 15, from pmBlack to pmNotXor, so the zero value is pmBlack
 * and not pmCopy at 4.
 */
namespace SCH
{
public enum TPenMode
{
pmBlack = 0,
pmWhite = 1,
pmNop = 2,
pmNot = 3,
pmCopy = 4,
pmNotCopy = 5,
pmMergePenNot = 6,
pmMaskPenNot = 7,
pmMergeNotPen = 8,
pmMaskNotPen = 9,
pmMerge = 10,
pmNotMerge = 11,
pmMask = 12,
pmNotMask = 13,
pmXor = 14,
pmNotXor = 15,
}
}
