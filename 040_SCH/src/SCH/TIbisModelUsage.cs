/*
 * Tells whether a model is used differential (0), single-ended (1) or unknown (2), so differential
 * is the zero value.
 */
namespace SCH
{
public enum TIbisModelUsage
{
eUSAGE_DIFFERENTIAL = 0,
eUSAGE_SINGLE_ENDED = 1,
eUSAGE_NOTKNOWN = 2,
}
}
