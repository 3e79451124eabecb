/*
 * Spade_Diamond_Recipe sets A to 67025 and B to 67005; each of three 3x3 arrays holds one A with B
 * three and six indices later, starting at index 1, 0 or 2.
 */
using UnityEngine;
using System.Collections.Generic;

public class Spade_Diamond_Recipe : Recipe
{
    public override int A { get { return 67025; } }
    public override int B { get { return 67005; } }
    public override Pattern pattern3x3 { get {
        Pattern pattern = new Pattern();
        pattern.patterns = new List<int[]>(){
            new int[]{_, A,_,_,B,_,_,B,_},
            new int[]{A, _,_,B,_,_,B,_,_},
            new int[]{_, _,A,_,_,B,_,_,B},

        };
        return pattern;
    } }

    public override ItemBase output { get { return new Spade_Diamond(); } }

}
