/*
 * Plank_Birch_Recipe accepts a lone A, which is 12, at any single index: the nine 3x3 arrays and
 * the four 2x2 arrays each place A at a different index, covering every index once. The output
 * getter builds a new BlockItem from OAK_PLANKS and 4 on every read.
 */
using UnityEngine;
using System.Collections.Generic;

public class Plank_Birch_Recipe : Recipe
{
    public override int A { get { return 12; } }
    public override Pattern pattern3x3 { get {
        // A new Pattern and list are built on each read, so edits to a returned pattern do not
        // carry into later reads.
        Pattern pattern = new Pattern();
        pattern.patterns = new List<int[]>(){
            new int[]{A, _, _, _, _, _, _, _, _},
            new int[]{_, A, _, _, _, _, _, _, _},
            new int[]{_, _, A, _, _, _, _, _, _},
            new int[]{_, _, _, A, _, _, _, _, _},
            new int[]{_, _, _, _, A, _, _, _, _},
            new int[]{_, _, _, _, _, A, _, _, _},
            new int[]{_, _, _, _, _, _, A, _, _},
            new int[]{_, _, _, _, _, _, _, A, _},
            new int[]{_, _, _, _, _, _, _, _, A},
        };
        return pattern;
    } }
    public override Pattern pattern2x2 { get {
        Pattern pattern = new Pattern();
        pattern.patterns = new List<int[]>(){
            new int[]{_, A, _,_},
            new int[]{A, _, _,_},
            new int[]{_, _, _,A},
            new int[]{_, _, A,_},
        };
        return pattern;
    } }

    public override ItemBase output { get { return new BlockItem((ushort)Items.OAK_PLANKS, 4); } }

}
