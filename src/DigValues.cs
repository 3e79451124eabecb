/*
 * Works out how long a block takes to dig and whether the held tool may collect it. Both come from
 * the block's Argosy strength minus half of the tool sharpness that matches the block's type.
 * Sharpness counts only for tools whose typeId is 2; any other tool, or an empty hand, digs with
 * zero sharpness.
 */
using Qublock.Core;
using Qublock.Data;
using Qublock.Data.Blocks;

/* Calculates dig time based on tool attributes and block attributes */

public static class DigValues {
    
    public static float GetDigTime(ItemBase tool, ushort targetId) {
        float woodTimeMult = 0;
        float stoneTimeMult = 0;
        float soilTimeMult = 0;
        float otherTimeMult = 0;
        if (tool != null) {
            if (tool.typeId == 2) {
                woodTimeMult = tool.WoodSharpness;
                stoneTimeMult = tool.StoneSharpness;
                soilTimeMult = tool.SoilSharpness;
                otherTimeMult = tool.OtherSharpness;
            }
        }
        BlockType blockType = GetBlockType(targetId);
        float blockDamage = GetBlockDigTime(targetId);
        float effictivity = blockType == BlockType.Wood ? woodTimeMult : blockType == BlockType.Stone ? stoneTimeMult : blockType == BlockType.Soil ? soilTimeMult : otherTimeMult;
        // Example: strength 3 with stone sharpness 4 gives 3 - 2 = 1 second. Strength 2 with
        // sharpness 30 gives -13, which is below -8 and becomes 0.16.
        float digTime = (blockDamage - (effictivity / 2));
        if (digTime < -8) {
            digTime = 0.16f;
        }
        else if (digTime <= 0) {
            digTime = 0.4f;
        }
        return digTime;
    }

    public static bool ToolCanCollect(ItemBase tool, ushort targetId) {
        float woodTimeMult = 0;
        float stoneTimeMult = 0;
        float soilTimeMult = 0;
        float otherTimeMult = 0;
        if (tool != null) {
            if (tool.typeId == 2) {
                woodTimeMult = tool.WoodSharpness;
                stoneTimeMult = tool.StoneSharpness;
                soilTimeMult = tool.SoilSharpness;
                otherTimeMult = tool.OtherSharpness;
            }
        }
        BlockType blockType = GetBlockType(targetId);
        float blockDamage = GetBlockDigTime(targetId);
        float effictivity = blockType == BlockType.Wood ? woodTimeMult : blockType == BlockType.Stone ? stoneTimeMult : blockType == BlockType.Soil ? soilTimeMult : otherTimeMult;
        float digTime = (blockDamage - (effictivity / 2));
        if (digTime <= 0) {
            digTime = 0.1f;
        }
        // Uses the same difference, with non-positive results set to 0.1. The block is collectable
        // when the result is under 4, so strength 6 needs sharpness above 4.
        return digTime < 4;
    }

    public static BlockType GetBlockType(ushort blockID) {
        return Argosy.Get(blockID).Type;
    }

    public static float GetBlockDigTime(ushort blockID) {
        return Argosy.Get(blockID).Strength;
    }
}
