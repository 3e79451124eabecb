/*
 * Sword_Wood_Recipe sets A to the OAK_PLANKS value and B to 67005; each of three 3x3 arrays puts A
 * at some index and three later, then B six after the first.
 */
using UnityEngine;
using System.Collections.Generic;

public class Sword_Wood_Recipe : Recipe
{
    public override int A { get { return (int)Items.OAK_PLANKS; } }
    public override int B { get { return 67005; } }
    public override Pattern pattern3x3 { get {
        Pattern pattern = new Pattern();
        pattern.patterns = new List<int[]>(){
            new int[]{_, A,_,_,A,_,_,B,_},
            new int[]{A, _,_,A,_,_,B,_,_},
            new int[]{_, _,A,_,_,A,_,_,B},
        };
        return pattern;
    } }

    public override ItemBase output { get { return new Sword_Wood(); } }

}
