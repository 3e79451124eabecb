/*
 * Recipe that yields one crafting table block from four oak planks. The planks are listed as a 2x2
 * square in four positions of the 3x3 pattern and as the full 2x2 pattern. Each getter returns a
 * newly built Pattern or BlockItem.
 */
using UnityEngine;
using System.Collections.Generic;

public class CraftingTable_Recipe : Recipe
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
                    new int[] { A, A, _, A, A, _, _, _, _ },
                    new int[] { _, A, A, _, A, A, _, _, _ },
                    new int[] { _, _, _, _, A, A, _, A, A },
                    new int[] { _, _, _, A, A, _, A, A, _ }
                }
            };
        }
    }

    public override Pattern pattern2x2
    {
        get
        {
            return new Pattern()
            {
                patterns = new List<int[]>
                {
                    new int[] { A, A, A, A }
                }
            };
        }
    }

    public override ItemBase output
    {
        get
        {
            return new BlockItem((ushort)(Items.CRAFTING_TABLE), 1);
        }
    }
}
