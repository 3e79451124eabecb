/*
 * Axe_Gold_Recipe sets A to 67026 and B to 67005, and pattern3x3 lists four nine-entry arrays, the
 * second and fourth being the first and third shifted one index along.
 */
using UnityEngine;
using System.Collections.Generic;

public class Axe_Gold_Recipe : Recipe
{
    public override int A { get { return 67026; } }
    public override int B { get { return 67005; } }
    public override Pattern pattern3x3 { get {
        Pattern pattern = new Pattern();
        pattern.patterns = new List<int[]>(){
            new int[]{A, A,_,A,B,_,_,B,_},
            new int[]{_, A,A,_,A,B,_,_,B},
            new int[]{A, A,_,B,A,_,B,_,_},
            new int[]{_, A,A,_,B,A,_,B,_},
        };
        return pattern;
    } }

    public override ItemBase output { get { return new Axe_Gold(); } }

}
