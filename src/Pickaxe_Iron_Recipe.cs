/*
 * Pickaxe_Iron_Recipe sets A to 67027 and B to 67005 and gives one 3x3 array: three A entries
 * first, then B at indices 4 and 7.
 */
using UnityEngine;
using System.Collections.Generic;

public class Pickaxe_Iron_Recipe : Recipe
{
    public override int A { get { return 67027; } }
    public override int B { get { return 67005; } }
    public override Pattern pattern3x3 { get {
        Pattern pattern = new Pattern();
        pattern.patterns = new List<int[]>(){
            new int[]{A, A,A,_,B,_,_,B,_},
        };
        return pattern;
    } }

    public override ItemBase output { get { return new Pickaxe_Iron(); } }

}
