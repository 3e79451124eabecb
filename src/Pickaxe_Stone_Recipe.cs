/*
 * Pickaxe_Stone_Recipe sets A to the COBBLESTONE value and B to 67005 and gives one 3x3 array:
 * three A entries, then B at indices 4 and 7.
 */
using UnityEngine;
using System.Collections.Generic;

public class Pickaxe_Stone_Recipe : Recipe
{
    public override int A { get { return (int)Items.COBBLESTONE; } }
    public override int B { get { return 67005; } }
    public override Pattern pattern3x3 { get {
        Pattern pattern = new Pattern();
        pattern.patterns = new List<int[]>(){
            new int[]{A, A,A,_,B,_,_,B,_},
        };
        return pattern;
    } }

    public override ItemBase output { get { return new Pickaxe_Stone(); } }

}
