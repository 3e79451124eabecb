/*
 * Door_Oak_Recipe sets A to the OAK_PLANKS value and gives two nine-entry 3x3 arrays of six A
 * entries, the second being the first shifted one index along.
 */
using UnityEngine;
using System.Collections.Generic;

public class Door_Oak_Recipe : Recipe
{
    public override int A { get { return (int)Items.OAK_PLANKS; } }
    public override Pattern pattern3x3 { get {
        Pattern pattern = new Pattern();
        pattern.patterns = new List<int[]>(){
            new int[]{A, A,_,A,A,_,A,A,_},
            new int[]{_, A,A,_,A,A,_,A,A},
        };
        return pattern;
    } }

    public override ItemBase output { get { return new Door_Oak(); } }

}
