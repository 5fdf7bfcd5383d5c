/*
 * Names matrix layouts: unknown at 0, then banded simple, banded wrap, sparse and full.
 */
namespace SCH
{
public enum TIbisMatrixType
{
eUNKNOWN_MTX = 0,
eBANDED_SIMPLE_MTX = 1,
eBANDED_WRAP_MTX = 2,
eSPARSE_MTX = 3,
eFULL_MTX = 4,
}
}
