/*
 * Classifies a part in a harness cavity as a crimp, seal, plug or other.
 */
namespace SCH
{
public enum THarnessCavityPartType
{
hctCrimp = 0,
hctSeal = 1,
hctPlug = 2,
hctOther = 3,
}
}
