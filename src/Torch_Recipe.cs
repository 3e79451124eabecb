/*
 * Torch_Recipe matches either B or A with C three indices later, where A, B and C are 67006, 67007
 * and 67005. The twelve 3x3 arrays list B at index i with C at i+3 for i from 0 to 5, then the
 * same six with A.
 */
using UnityEngine;
using System.Collections.Generic;

public class Torch_Recipe : Recipe
{
    public override int A { get { return 67006; } }
    public override int B { get { return 67007; } }
    public override int C { get { return 67005; } }
    public override Pattern pattern3x3 { get {
        Pattern pattern = new Pattern();
        pattern.patterns = new List<int[]>(){
            new int[]{B, _, _, C, _, _, _, _, _},
            new int[]{_, B, _, _, C, _, _, _, _},
            new int[]{_, _, B, _, _, C, _, _, _},
            new int[]{_, _, _, B, _, _, C, _, _},
            new int[]{_, _, _, _, B, _, _, C, _},
            new int[]{_, _, _, _, _, B, _, _, C},
            new int[]{A, _, _, C, _, _, _, _, _},
            new int[]{_, A, _, _, C, _, _, _, _},
            new int[]{_, _, A, _, _, C, _, _, _},
            new int[]{_, _, _, A, _, _, C, _, _},
            new int[]{_, _, _, _, A, _, _, C, _},
            new int[]{_, _, _, _, _, A, _, _, C},
        };
        return pattern;
    } }
    /// <summary>
    /// The four 2x2 arrays keep the same order, B pairs before A pairs, but place the pair two
    /// apart, for example B at 1 with C at 3, or B at 0 with C at 2.
    /// </summary>
    public override Pattern pattern2x2 { get {
        Pattern pattern = new Pattern();
        pattern.patterns = new List<int[]>(){
            new int[]{_, B, _,C},
            new int[]{B, _, C,_},
            new int[]{_, A, _,C},
            new int[]{A, _, C,_},
        };
        return pattern;
    } }

    public override ItemBase output { get { return new Torch(); } }

}
