/*
 * Recipe listing two 3x3 arrangements of six glass: the first six slots (0 to 5) or the last six
 * (3 to 8), with _ elsewhere. Either one yields sixteen glass pane blocks.
 */
using UnityEngine;
using System.Collections.Generic;

public class GlassPane_Recipe : Recipe
{
    public override int A => (int)Items.GLASS;

    public override Pattern pattern3x3
    {
        get
        {
            return new Pattern()
            {
                patterns = new List<int[]>
                {
                    new int[] { A, A, A, A, A, A, _, _, _ },
                    new int[] { _, _, _, A, A, A, A, A, A }
                }
            };
        }
    }

    public override ItemBase output
    {
        get
        {
            return new BlockItem((ushort)Items.GLASS_PANE, 16);
        }
    }
}
