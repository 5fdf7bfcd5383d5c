/*
 * Lists pen line joins: miter, bevel, round and miter-or-bevel, numbered 0 to 3.
 */
namespace SCH
{
public enum TPenLineJoin
{
pljMiter = 0,
pljBevel = 1,
pljRound = 2,
pljMiterOrBevel = 3,
}
}
