namespace SolbeRo
{
}
