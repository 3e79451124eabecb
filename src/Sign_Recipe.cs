/*
 * Sign_Recipe sets A to the OAK_PLANKS value and B to 67005; its one 3x3 array has six A entries
 * then B at index 7, and output calls SetAmount(3).
 */
using UnityEngine;
using System.Collections.Generic;

public class Sign_Recipe : Recipe
{
    public override int A { get { return (int)Items.OAK_PLANKS; } }
    public override int B { get { return 67005; } }
    public override Pattern pattern3x3 { get {
        Pattern pattern = new Pattern();
        pattern.patterns = new List<int[]>(){
            new int[]{A, A, A, A, A, A, _, B, _},
        };
        return pattern;
    } }

    public override ItemBase output { get { return new Sign().SetAmount(3); } }

}
