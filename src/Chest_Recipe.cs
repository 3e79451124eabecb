/*
 * Recipe whose 3x3 pattern fills eight slots with oak planks around the middle slot, which holds
 * _. It yields one chest block, and each getter builds new objects.
 */
using UnityEngine;
using System.Collections.Generic;

public class Chest_Recipe : Recipe
{
    public override int A => (int)Items.OAK_PLANKS;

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
            return new BlockItem((ushort)(Items.CHEST), 1);
        }
    }
}
