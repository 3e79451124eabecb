/*
 * Matches a crafting grid against the recipe list. Both methods encode each slot as a number: -1
 * for empty, Id for typeId 1 and Id + 67000 for typeId 2. They then scan RecipeIndex.recipeData
 * and return the output of the first recipe with a pattern of that grid size matching every slot
 * in place. If no recipe matches, they return null.
 */
using UnityEngine;
using static Qublock.Data.Blocks.Argosy;

public static class CraftingEngine
{
    public static ItemBase Process3x3(ItemBase[] inputItems)
    {
        int[] patterns = new int[9];
        for (int i = 0; i < 9; i++)
        {
            // The 67000 offset keeps typeId 2 codes apart from typeId 1 codes, so Id 5 becomes 5
            // or 67005. A typeId outside 0 to 2 leaves the slot at the array default of 0.
            if (inputItems[i] == null) patterns[i] = -1;
            else if (inputItems[i].typeId == 0) patterns[i] = -1;
            else if (inputItems[i].typeId == 1) patterns[i] = inputItems[i].Id;
            else if (inputItems[i].typeId == 2) patterns[i] = inputItems[i].Id + 67000;
        }

        foreach (Recipe r in RecipeIndex.recipeData)
        {
            if (r.pattern3x3 == null)
            {
                continue;
            }

            // A recipe may list several layouts. Matching is exact by position, so a shape moved
            // within the grid matches only if that layout is listed too.
            foreach (int[] pattern in r.pattern3x3.patterns)
            {
                if (pattern[0] != patterns[0] || pattern[1] != patterns[1] || pattern[2] != patterns[2] ||
                    pattern[3] != patterns[3] || pattern[4] != patterns[4] || pattern[5] != patterns[5] ||
                    pattern[6] != patterns[6] || pattern[7] != patterns[7] || pattern[8] != patterns[8]) continue;
                return r.output;
            }
        }

        return null;
    }

    public static ItemBase Process2x2(ItemBase[] inputItems)
    {
        // Uses the same encoding as the 3x3 grid over four slots, and tries only recipes that have
        // a pattern2x2.
        int[] patterns = new int[4];
        for (int i = 0; i < 4; i++)
        {
            if (inputItems[i] == null) patterns[i] = -1;
            else if (inputItems[i].typeId == 0) patterns[i] = -1;
            else if (inputItems[i].typeId == 1) patterns[i] = inputItems[i].Id;
            else if (inputItems[i].typeId == 2) patterns[i] = inputItems[i].Id + 67000;
        }

        foreach (Recipe r in RecipeIndex.recipeData)
        {
            if (r.pattern2x2 == null)
            {
                continue;
            }

            foreach (int[] pattern in r.pattern2x2.patterns)
            {
                if (pattern[0] != patterns[0] || pattern[1] != patterns[1] || pattern[2] != patterns[2] ||
                    pattern[3] != patterns[3]) continue;
                return r.output;
            }
        }

        return null;
    }
}
