/*
 * Recipe whose 3x3 pattern fills eight slots with cobblestone around the middle slot, which holds
 * _. It yields one furnace block, and each getter builds new objects.
 */
using UnityEngine;

using System.Collections.Generic;

public class Furnace_Recipe : Recipe
{
    public override int A => (int)Items.COBBLESTONE;

    public override Pattern pattern3x3
    {
        get
        {
            return new Pattern
            {
                patterns = new List<int[]>
                {
                    new int[] { A, A, A, A, _, A, A, A, A },
                }
            };
        }
    }

    public override ItemBase output
    {
        get
        {
            return new BlockItem((ushort)(Items.FURNACE), 1);
        }
    }
}
