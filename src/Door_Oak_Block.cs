/*
 * Describes the placed oak door block, a non-solid, erodable wood block derived from
 * EntityBlockBase; apart from its fixed properties, it only decides what breaking it yields.
 */
using Qublock.Core;
using Qublock.Meshing;
using UnityEngine;

public class Door_Oak_Block : EntityBlockBase {
    public override ushort Id => 45;

    public override string Name => "Oak Door Block";

    public override BlockType Type => BlockType.Wood;

    public override SoundType Sound => SoundType.Wood;

    public override bool Erodable => true;

    public override bool Flamable => false;

    public override bool Solid => false;

    public override bool Selectable => true;

    public override bool CanBePlacedOn => false;

    public override float Strength => 3f;

    /// <summary>
    /// Yields a new Door_Oak item with amount 1, not a block item for this id.
    /// </summary>
    public override ItemBase CollectResult() {
        return new Door_Oak().SetAmount(1);
    }
}
