/*
 * Stick_Recipe needs two A entries, A being the OAK_PLANKS value, set a fixed distance apart: the
 * 3x3 arrays put them at i and i+3 for i from 0 to 5, six placements in all.
 */
using UnityEngine;
using System.Collections.Generic;

public class Stick_Recipe : Recipe
{
    public override int A { get { return (int)Items.OAK_PLANKS; } }
    public override Pattern pattern3x3 { get {
        Pattern pattern = new Pattern();
        pattern.patterns = new List<int[]>(){
            new int[]{A, _, _, A, _, _, _, _, _},
            new int[]{_, A, _, _, A, _, _, _, _},
            new int[]{_, _, A, _, _, A, _, _, _},
            new int[]{_, _, _, A, _, _, A, _, _},
            new int[]{_, _, _, _, A, _, _, A, _},
            new int[]{_, _, _, _, _, A, _, _, A},
        };
        return pattern;
    } }
    /// <summary>
    /// In the four-entry 2x2 arrays the pair sits two indices apart, at 1 and 3 or at 0 and 2,
    /// rather than three apart as in the 3x3 arrays.
    /// </summary>
    public override Pattern pattern2x2 { get {
        Pattern pattern = new Pattern();
        pattern.patterns = new List<int[]>(){
            new int[]{_, A, _,A},
            new int[]{A, _, A,_},
        };
        return pattern;
    } }

    public override ItemBase output { get { return new Stick(); } }

}
