/*
 * BattleAxe_Wood_Recipe sets A to the OAK_PLANKS value and B to 67005 and gives one nine-entry 3x3
 * array with five A and two B entries, yielding a new BattleAxe_Wood.
 */
using UnityEngine;
using System.Collections.Generic;

public class BattleAxe_Wood_Recipe : Recipe
{
    public override int A { get { return (int)Items.OAK_PLANKS; } }
    public override int B { get { return 67005; } }
    public override Pattern pattern3x3 { get {
        Pattern pattern = new Pattern();
        pattern.patterns = new List<int[]>(){
            new int[]{A, A,A,A,B,A,_,B,_},
        };
        return pattern;
    } }

    public override ItemBase output { get { return new BattleAxe_Wood(); } }

}
