namespace DXP
{
}
