/*
 * Alternative slot-code layouts for one recipe grid, which CraftingEngine compares.
 */
using System.Collections.Generic;

public class Pattern
{
    public List<int[]> patterns;
}
