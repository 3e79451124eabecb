/*
 * Turns a block id into the name of a sound clip by looking up the block's sound type in Argosy
 * and appending a random variant number. Interaction, step and mine sounds each have their own
 * name sets. Mining has its own clips only for stone and grass and borrows step sounds for
 * everything else. Any sound type that a switch does not handle returns "creeperfuse".
 */
using UnityEngine;
using Qublock.Data.Blocks;
using Qublock.Core;

/* Assigns sounds to block types */

public static class BlockSoundIndex {
    public static string BlockInteractionSound(ushort id) {
        switch (Argosy.Get(id).Sound) {
            case SoundType.Stone:
                // Unity's integer Random.Range excludes its upper bound, so this yields stone1 to
                // stone4; the other cases follow the same pattern.
                return "stone" + Random.Range(1, 5);
            case SoundType.Grass:
                return "grass" + Random.Range(1, 9);
            case SoundType.Gravel:
                return "gravel" + Random.Range(1, 5);
            case SoundType.Wood:
                return "wood" + Random.Range(1, 5);
            case SoundType.Slime:
                return "slime_small" + Random.Range(1, 6);
            case SoundType.Snow:
                return "snow" + Random.Range(1, 5);
            case SoundType.Sand:
                return "sand" + Random.Range(1, 5);
            case SoundType.None:
                return "";
            case SoundType.Water:
                // Water picks evenly between splash1–splash2 and swim1–swim4.
                if (Random.Range(0, 2) == 0) {
                    return "splash" + Random.Range(1, 3);
                }
                return "swim" + Random.Range(1, 5);
        }

        return "creeperfuse";
    }

    public static string BlockStepSound(ushort id) {
        switch (Argosy.Get(id).Sound) {
            case SoundType.Stone:
                return "step_stone" + Random.Range(1, 7);
            case SoundType.Grass:
                return "step_grass" + Random.Range(1, 7);
            case SoundType.Gravel:
                return "step_gravel" + Random.Range(1, 6);
            case SoundType.Wood:
                return "step_wood" + Random.Range(1, 5);
            case SoundType.Slime:
                return "slime_small" + Random.Range(1, 6);
            case SoundType.Snow:
                return "step_snow" + Random.Range(1, 5);
            case SoundType.Sand:
                return "step_sand" + Random.Range(1, 6);
            case SoundType.None:
                return "";
            case SoundType.Water:
                return "swim" + Random.Range(1, 5);
        }

        return "creeperfuse";
    }

    public static string BlockMineSound(ushort id) {
        switch (Argosy.Get(id).Sound) {
            case SoundType.Stone:
                return "mine_stone" + Random.Range(1, 7);
            case SoundType.Grass:
                return "mine_grass" + Random.Range(1, 7);
            // Every type other than stone and grass gets its step sound, including the empty name
            // for None.
            default: return BlockStepSound(id);
        }
    }
}
