/// <summary>
/// Block ids named by the game's code. NETHERRACK is Bloodstone, the world-core stone.
/// </summary>
public enum BlockIndex
{
    NETHERRACK = 23
}
