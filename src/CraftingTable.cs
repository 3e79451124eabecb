/*
 * Defines the crafting table block as fixed property overrides on BlockData. Interacting with it
 * changes nothing in the world and only opens the crafting inventory menu.
 */
using Qublock.Core;
using Qublock.Meshing;
using UnityEngine;

public class CraftingTable : BlockData {
    public override ushort Id => 8;

    public override string Name => "Crafting Table";

    public override string Description => "Everything you will need can be made here.. Except Oxygen, Motivation, Sunlight and a few other things labelled \'et cetera\'.. \n\nWhat shall you Craft next?";

    public override BlockType Type => BlockType.Wood;

    public override SoundType Sound => SoundType.Wood;

    public override bool Erodable => false;

    public override bool Flamable => false;

    public override bool Solid => true;

    public override bool Selectable => true;

    public override bool CanBePlacedOn => false;

    public override bool Extendable => false;

    public override float Strength => 3f;

    public override bool IsFuel => true;

    public override float FuelStrength => 0f;

    /// <summary>
    /// Each read builds a new MeshUVSet. The four side pairs share tile 1,4, while PY and NY each
    /// use a different tile.
    /// </summary>
    public override MeshUVSet UVSet => new MeshUVSet {
        PX_X = 1, PX_Y = 4, NX_X = 1, NX_Y = 4, PY_X = 1, PY_Y = 5, NY_X = 4, NY_Y = 2, PZ_X = 1, PZ_Y = 4, NZ_X = 1, NZ_Y = 4
    };

    /// <summary>
    /// Ignores the coordinates and placingBlockId, so every crafting table opens the same menu
    /// through the shared controller instance.
    /// </summary>
    public override bool Interactable(int x, int y, int z, ushort placingBlockId) {
        InventoryMenuController.instance.OpenMenu(InventoryType.Crafting);
        return true;
    }
}
