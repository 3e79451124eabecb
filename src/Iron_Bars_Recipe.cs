/*
 * Iron_Bars_Recipe sets A to 67027 and gives two 3x3 arrays of six A entries, at indices 0 to 5 or
 * 3 to 8, outputting BlockItem(44, 16).
 */
using UnityEngine;
using System.Collections.Generic;

public class Iron_Bars_Recipe : Recipe
{
    public override int A { get { return 67027; } }
    public override Pattern pattern3x3 { get {
        Pattern pattern = new Pattern();
        pattern.patterns = new List<int[]>(){
            new int[]{A, A,A,A,A,A,_, _,_},
            new int[]{_, _,_,A,A,A,A,A,A},
        };
        return pattern;
    } }

    public override ItemBase output { get { return new BlockItem(44, 16); } }

}
