/*
 * Defines the game's non-block items, each as a pair: a small ThingItem subclass whose SetId
 * assigns a numeric id, and an ItemData subclass that returns the same id with the item's name,
 * texture, stacking, sharpness, damage, default amount and durability. Some data classes also
 * override behaviour. Food runs InteractOverride, which refuses at full health and otherwise
 * changes health, uses up one hotbar item and plays a random eating sound. Doors and torches run
 * InteractOnHit to write a block into the world. Signs run InteractOnHit to hand a placement to
 * SignPlaceManager and open it. Raw meats name a cooked item through SmeltResult, and coal and
 * charcoal are flagged as fuel.
 */
using UnityEngine;

/// <summary>
/// Item data for id 34, a single-slot food that restores a fixed 8 health when eaten.
/// </summary>
public class Chicken_Cooked_Crispy_Data : ItemData {

    public override ushort Id { get => 34; }

    public override string Name { get => "Crispy Chicken"; }
    public override string Description { get => "I dare say the Colonel had something to do with this..\n\nHeals 8HP"; }
    public override string TextureName { get => "chicken_crispy"; }
    public override bool Stackable { get => false; }
    public override ushort MaxStackSize { get => 1; }
    public override float WoodSharpness { get => 0f; }
    public override float StoneSharpness { get => 0f; }
    public override float SoilSharpness { get => 0f; }
    public override float OtherSharpness { get => 0f;}
    public override float Damage { get => 1f;}
    public override int defaultAmount => 1;
    public override float defaultPercent => 0f;
    public override ushort defaultDurabCurrent => 0;
    public override ushort defaultDurabOriginal => 0;

    /// <summary>
    /// Returns true only when the item was eaten; a false result leaves health, the hotbar stack
    /// and sound untouched.
    /// </summary>
    public override bool InteractOverride(ItemBase item)
    {
        // Eating is refused at exactly full health, so nothing is consumed; any lower value
        // continues.
        if (Subsistion.Health == Subsistion.MaxHealth) return false;
        
        Subsistion.IncreaseHealth(8);

        // One unit is taken from the hotbar's current item through the shared
        // HotbarInventoryManager instance, not from the item argument.
        HotbarInventoryManager.instance.LowerItem(1);

        // The integer Random.Range excludes its upper bound, so this picks 1, 2 or 3 and plays
        // "eat1", "eat2" or "eat3" at the player's position.
        Sound.Play("eat" + UnityEngine.Random.Range(1, 4).ToString(), PlayerRef.transform.position);
        return true;
    }

}

/// <summary>
/// ThingItem for raw chicken; the id 32 set here matches Chicken_Raw_Data.Id.
/// </summary>
public class Chicken_Raw : ThingItem
{
    public override void SetId() { Id = 32; }
}


/// <summary>
/// Item data for id 32, a food whose health change is rolled at random and which can be smelted
/// into cooked chicken.
/// </summary>
public class Chicken_Raw_Data : ItemData {

    public override ushort Id { get => 32; }

    public override string Name { get => "Raw Chicken"; }
    public override string Description { get => "Poor Mr. Chicken!!\n\nHeals 1 or 2HP, but might poisen you!"; }
    public override string TextureName { get => "chicken_raw"; }
    public override bool Stackable { get => false; }
    public override ushort MaxStackSize { get => 1; }
    public override float WoodSharpness { get => 0f; }
    public override float StoneSharpness { get => 0f; }
    public override float SoilSharpness { get => 0f; }
    public override float OtherSharpness { get => 0f;}
    public override float Damage { get => 1f;}
    public override int defaultAmount => 1;
    public override float defaultPercent => 0f;
    public override ushort defaultDurabCurrent => 0;
    public override ushort defaultDurabOriginal => 0;

    public override bool InteractOverride(ItemBase item)
    {
        // Same full-health guard as the other foods: nothing happens and false is returned.
        if (Subsistion.Health == Subsistion.MaxHealth) return false;
        
        // Integer Random.Range(-6, 2) yields one of -6 through 1. Six of those eight values are
        // negative, one is zero and one is +1, and the rolled value is passed to IncreaseHealth as
        // is.
        Subsistion.IncreaseHealth(UnityEngine.Random.Range(-6, 2));

        HotbarInventoryManager.instance.LowerItem(1);

        Sound.Play("eat" + UnityEngine.Random.Range(1, 4).ToString(), PlayerRef.transform.position);
        return true;
    }
    /// <summary>
    /// Smelting produces a new Chicken_Cooked instance, one result per call.
    /// </summary>
    public override ItemBase SmeltResult() => new Chicken_Cooked();

}

/// <summary>
/// ThingItem for cooked pork; id 29 matches Pork_Cooked_Data.Id.
/// </summary>
public class Pork_Cooked : ThingItem
{
    public override void SetId() { Id = 29; }
}

/// <summary>
/// Item data for id 29, a food restoring a fixed 8 health, produced by smelting raw pork.
/// </summary>
public class Pork_Cooked_Data : ItemData {

    public override ushort Id { get => 29; }

    public override string Name { get => "Cooked Pork"; }
    public override string Description { get => "Sort of like Baken.. But actually Stake? But not really.\n\nHeals 8HP."; }
    public override string TextureName { get => "pork_cooked"; }
    public override bool Stackable { get => false; }
    public override ushort MaxStackSize { get => 1; }
    public override float WoodSharpness { get => 0f; }
    public override float StoneSharpness { get => 0f; }
    public override float SoilSharpness { get => 0f; }
    public override float OtherSharpness { get => 0f;}
    public override float Damage { get => 1f;}
    public override int defaultAmount => 1;
    public override float defaultPercent => 0f;
    public override ushort defaultDurabCurrent => 0;
    public override ushort defaultDurabOriginal => 0;

    public override bool InteractOverride(ItemBase item)
    {
        if (Subsistion.Health == Subsistion.MaxHealth) return false;

        // Fixed gain, so with health at 10 below maximum one piece leaves it 2 below.
        Subsistion.IncreaseHealth(8);

        HotbarInventoryManager.instance.LowerItem(1);

        Sound.Play("eat" + UnityEngine.Random.Range(1, 4).ToString(), PlayerRef.transform.position);
        return true;
    }

}

/// <summary>
/// ThingItem for raw pork; id 28 matches Pork_Raw_Data.Id.
/// </summary>
public class Pork_Raw : ThingItem
{
    public override void SetId() { Id = 28; }
}


/// <summary>
/// Item data for id 28, a food restoring 1 health that smelts into cooked pork.
/// </summary>
public class Pork_Raw_Data : ItemData {

    public override ushort Id { get => 28; }

    public override string Name { get => "Raw Pork"; }
    public override string Description { get => "Poor Mr. Piggles!\n\nHeals 1HP."; }
    public override string TextureName { get => "pork_raw"; }
    public override bool Stackable { get => false; }
    public override ushort MaxStackSize { get => 1; }
    public override float WoodSharpness { get => 0f; }
    public override float StoneSharpness { get => 0f; }
    public override float SoilSharpness { get => 0f; }
    public override float OtherSharpness { get => 0f;}
    public override float Damage { get => 1f;}
    public override int defaultAmount => 1;
    public override float defaultPercent => 0f;
    public override ushort defaultDurabCurrent => 0;
    public override ushort defaultDurabOriginal => 0;

    public override bool InteractOverride(ItemBase item)
    {
        if (Subsistion.Health == Subsistion.MaxHealth) return false;
        
        // A flat +1 with no random roll, unlike raw chicken.
        Subsistion.IncreaseHealth(1);

        HotbarInventoryManager.instance.LowerItem(1);

        Sound.Play("eat" + UnityEngine.Random.Range(1, 4).ToString(), PlayerRef.transform.position);
        return true;
    }
    /// <summary>
    /// The smelt result is the cooked pork item whose data is id 29.
    /// </summary>
    public override ItemBase SmeltResult() => new Pork_Cooked();

}

/// <summary>
/// ThingItem for the oak door; id 41 matches Door_Oak_Data.Id.
/// </summary>
public class Door_Oak : ThingItem
{
    public override void SetId() { Id = 41; }
}


/// <summary>
/// Item data for id 41, a placeable door that writes a block and stores which way it faces and
/// hinges.
/// </summary>
public class Door_Oak_Data : ItemData {

    public override ushort Id { get => 41; }

    public override string Name { get => "Door_Oak"; }
    public override string Description { get => "Door_Oak"; }
    public override string TextureName { get => "door-oak"; }
    public override bool Stackable { get => false; }
    public override ushort MaxStackSize { get => 1; }
    public override float WoodSharpness { get => 0f; }
    public override float StoneSharpness { get => 0f; }
    public override float SoilSharpness { get => 0f; }
    public override float OtherSharpness { get => 0f;}
    public override float Damage { get => 1f;}
    public override int defaultAmount => 1;
    public override float defaultPercent => 0f;
    public override ushort defaultDurabCurrent => 0;
    public override ushort defaultDurabOriginal => 0;
    public override bool isLight => false;

    /// <summary>
    /// Chooses a placement code from the player's compass facing and the blocks beside placePos.
    /// The code is saved as metadata keyed by the position, then block id 45 is written at placePos
    /// and one item is taken from the hotbar. It always returns true; digPos is not read.
    /// </summary>
    public override bool InteractOnHit(ItemBase item, Vector3 digPos, Vector3 placePos)
    {
        // Fallback kept when the facing string matches none of the four cases below, so the door
        // is still placed with "PX_L".
        string placement = "PX_L";

        Debug.Log(CompassGyro.GetFacingCord());

        // GetFacingCord is called a second time here and the switch uses that value. The door code
        // takes the opposite axis sign of the facing: PX yields NX_*, NX yields PX_*, and likewise
        // for Z.
        switch (CompassGyro.GetFacingCord())
        {
            case "PX":
                {
                    // Facing PX looks at the neighbours along z. An Extendable block at z+1 wins
                    // over one at z-1, and only if neither is Extendable are Solid blocks tested
                    // in the same order. For example, a Solid block at z-1 and air at z+1 gives
                    // "NX_R".
                    if (Qublock.Data.Blocks.Argosy.Get(Qublock.Core.World.data[(int)placePos.x, (int)placePos.y, (int)placePos.z + 1]).Extendable)
                    {
                        placement = "NX_L";
                    } else if (Qublock.Data.Blocks.Argosy.Get(Qublock.Core.World.data[(int)placePos.x, (int)placePos.y, (int)placePos.z - 1]).Extendable)
                    {
                        placement = "NX_R";
                    }
                    else if (Qublock.Data.Blocks.Argosy.Get(Qublock.Core.World.data[(int)placePos.x, (int)placePos.y, (int)placePos.z + 1]).Solid)
                    {
                        placement = "NX_L";
                    }
                    else if (Qublock.Data.Blocks.Argosy.Get(Qublock.Core.World.data[(int)placePos.x, (int)placePos.y, (int)placePos.z - 1]).Solid)
                    {
                        placement = "NX_R";
                    } else
                    {
                        // With nothing Extendable or Solid on either side, the right-hand variant
                        // is used.
                        placement = "NX_R";
                    }
                    break;
                }
            case "NX":
                {
                    // Facing NX checks the same z neighbours, but the sides are mirrored: z+1
                    // gives the _R variant and z-1 the _L variant.
                    if (Qublock.Data.Blocks.Argosy.Get(Qublock.Core.World.data[(int)placePos.x, (int)placePos.y, (int)placePos.z + 1]).Extendable)
                    {
                        placement = "PX_R";
                    }
                    else if (Qublock.Data.Blocks.Argosy.Get(Qublock.Core.World.data[(int)placePos.x, (int)placePos.y, (int)placePos.z - 1]).Extendable)
                    {
                        placement = "PX_L";
                    }
                    else if (Qublock.Data.Blocks.Argosy.Get(Qublock.Core.World.data[(int)placePos.x, (int)placePos.y, (int)placePos.z + 1]).Solid)
                    {
                        placement = "PX_R";
                    }
                    else if (Qublock.Data.Blocks.Argosy.Get(Qublock.Core.World.data[(int)placePos.x, (int)placePos.y, (int)placePos.z - 1]).Solid)
                    {
                        placement = "PX_L";
                    }
                    else
                    {
                        placement = "PX_R";
                    } 
                    break;
                }
            case "PZ":
                {
                    // Facing PZ checks neighbours along x instead. x+1 maps to _R and x-1 to _L,
                    // with Extendable tested before Solid.
                    if (Qublock.Data.Blocks.Argosy.Get(Qublock.Core.World.data[(int)placePos.x + 1, (int)placePos.y, (int)placePos.z]).Extendable)
                    {
                        placement = "NZ_R";
                    }
                    else if (Qublock.Data.Blocks.Argosy.Get(Qublock.Core.World.data[(int)placePos.x - 1, (int)placePos.y, (int)placePos.z]).Extendable)
                    {
                        placement = "NZ_L";
                    }
                    else if (Qublock.Data.Blocks.Argosy.Get(Qublock.Core.World.data[(int)placePos.x + 1, (int)placePos.y, (int)placePos.z]).Solid)
                    {
                        placement = "NZ_R";
                    }
                    else if (Qublock.Data.Blocks.Argosy.Get(Qublock.Core.World.data[(int)placePos.x - 1, (int)placePos.y, (int)placePos.z]).Solid)
                    {
                        placement = "NZ_L";
                    }
                    else
                    {
                        placement = "NZ_R";
                    } 
                    break;
                }
            case "NZ":
                {
                    // Facing NZ mirrors PZ: x+1 gives _L and x-1 gives _R. The final fallback is
                    // also "PZ_R".
                    if (Qublock.Data.Blocks.Argosy.Get(Qublock.Core.World.data[(int)placePos.x + 1, (int)placePos.y, (int)placePos.z]).Extendable)
                    {
                        placement = "PZ_L";
                    }
                    else if (Qublock.Data.Blocks.Argosy.Get(Qublock.Core.World.data[(int)placePos.x - 1, (int)placePos.y, (int)placePos.z]).Extendable)
                    {
                        placement = "PZ_R";
                    }
                    else if (Qublock.Data.Blocks.Argosy.Get(Qublock.Core.World.data[(int)placePos.x + 1, (int)placePos.y, (int)placePos.z]).Solid)
                    {
                        placement = "PZ_L";
                    }
                    else if (Qublock.Data.Blocks.Argosy.Get(Qublock.Core.World.data[(int)placePos.x - 1, (int)placePos.y, (int)placePos.z]).Solid)
                    {
                        placement = "PZ_R";
                    }
                    else
                    {
                        placement = "PZ_R";
                    }
                    break; }
            default:
                break;
        }

        // The key joins "dr" and the three coordinates formatted with no decimals, separated by
        // "o", so placePos (12, 5, 3) becomes "dr12o5o3". The value is the placement code as ASCII
        // bytes, for example "NX_R".
        MetaDataSetter.SetMetaData("dr" + placePos.x.ToString("0") + "o" + placePos.y.ToString("0") + "o" + placePos.z.ToString("0"), System.Text.Encoding.ASCII.GetBytes(placement));

            // The block write uses the truncated integer coordinates of placePos and block id 45.
            Qublock.Core.World.EditBlock((int)placePos.x, (int)placePos.y, (int)placePos.z, 45);
        
        // One door is used up only after both the metadata and the block have been written.
        HotbarInventoryManager.instance.LowerItem(1);
        return true;
    }
}

/// <summary>
/// ThingItem for rotting flesh; id 35 matches RottingFlesh_Data.Id.
/// </summary>
public class RottingFlesh : ThingItem
{
    public override void SetId() { Id = 35; }
}

/// <summary>
/// Item data for id 35, a food with a random health change.
/// </summary>
public class RottingFlesh_Data : ItemData
{

    public override ushort Id { get => 35; }

    public override string Name { get => "Rotting Flesh"; }
    public override string Description { get => "Ew!!\n\nHeals 4HP. Also very toxic, please don't eat this!"; }
    public override string TextureName { get => "rotting-flesh"; }
    public override bool Stackable { get => false; }
    public override ushort MaxStackSize { get => 1; }
    public override float WoodSharpness { get => 0f; }
    public override float StoneSharpness { get => 0f; }
    public override float SoilSharpness { get => 0f; }
    public override float OtherSharpness { get => 0f; }
    public override float Damage { get => 1f; }
    public override int defaultAmount => 1;
    public override float defaultPercent => 0f;
    public override ushort defaultDurabCurrent => 0;
    public override ushort defaultDurabOriginal => 0;

    public override bool InteractOverride(ItemBase item)
    {
        if (Subsistion.Health == Subsistion.MaxHealth) return false;

        // Integer Random.Range(-4, 4) yields -4 through 3. Half of the eight outcomes are
        // negative, and the rolled value is passed straight to IncreaseHealth.
        Subsistion.IncreaseHealth(UnityEngine.Random.Range(-4, 4));

        HotbarInventoryManager.instance.LowerItem(1);

        Sound.Play("eat" + UnityEngine.Random.Range(1, 4).ToString(), PlayerRef.transform.position);
        return true;
    }
}

/// <summary>
/// ThingItem for the sign; id 42 matches Sign_Data.Id.
/// </summary>
public class Sign : ThingItem
{
    public override void SetId() { Id = 42; }
}

/// <summary>
/// Item data for id 42, stackable up to 16, whose use opens the sign placement flow instead of
/// placing directly.
/// </summary>
public class Sign_Data : ItemData
{

    public override ushort Id { get => 42; }

    public override string Name { get => "Sign"; }
    public override string Description { get => "Sign"; }
    public override string TextureName { get => "sign"; }
    public override bool Stackable { get => true; }
    public override ushort MaxStackSize { get => 16; }
    public override float WoodSharpness { get => 0f; }
    public override float StoneSharpness { get => 0f; }
    public override float SoilSharpness { get => 0f; }
    public override float OtherSharpness { get => 0f; }
    public override float Damage { get => 2f; }
    public override int defaultAmount => 1;
    public override float defaultPercent => 0;
    public override ushort defaultDurabCurrent => 0;
    public override ushort defaultDurabOriginal => 0;

    /// <summary>
    /// Works out whether the sign hangs on the side of a block or stands on one, then stores that
    /// in SignPlaceManager and opens it. No block is edited and no hotbar item is taken in this
    /// method, and it always returns true.
    /// </summary>
    public override bool InteractOnHit(ItemBase item, Vector3 digPos, Vector3 placePos)
    {

        // "S" is kept whenever digPos is above or below placePos, or not directly beside it on one
        // axis.
        string placement = "S";

        // The side tests run only when both positions share the exact same y, since the floats are
        // compared with ==.
        if (digPos.y == placePos.y)
        {
            Debug.Log("same y level");
            // The hit block's offset from placePos names the code. For example, digPos (6, 3, 2)
            // with placePos (5, 3, 2) gives "PX", and digPos (5, 3, 1) gives "NZ". The x tests are
            // checked before z.
            if (digPos.x == placePos.x + 1)
            { 
                placement = "PX"; } else  if (digPos.x == placePos.x - 1)
            { 
                placement = "NX"; } else  if (digPos.z == placePos.z + 1)
            {
                placement = "PZ";
            }else if (digPos.z == placePos.z - 1)
            {
                placement = "NZ";
            }
        }

        // The cached rotation is the player's yaw turned by half a circle, so a yaw of 90 is
        // passed as -90 and a yaw of 200 as 20.
        SignPlaceManager.instance.SetPlaceCache((int)placePos.x, (int)placePos.y, (int)placePos.z, placement, PlayerRef.transform.eulerAngles.y - 180);
        // Open is called only after the cache is filled, so the position, placement and angle are
        // already set when it runs.
        SignPlaceManager.instance.Open();
        return true;
    }
}

/// <summary>
/// ThingItem for the stick; id 5 matches Stick_Data.Id.
/// </summary>
public class Stick : ThingItem
{
    public override void SetId() { Id = 5; }
}

/// <summary>
/// Item data for id 5, a plain stackable material with no interaction override.
/// </summary>
public class Stick_Data : ItemData
{

    public override ushort Id { get => 5; }

    public override string Name { get => "Stick"; }
    public override string Description { get => "Stick"; }
    public override string TextureName { get => "stick"; }
    public override bool Stackable { get => true; }
    public override ushort MaxStackSize { get => 64; }
    public override float WoodSharpness { get => 0f; }
    public override float StoneSharpness { get => 0f; }
    public override float SoilSharpness { get => 0f; }
    public override float OtherSharpness { get => 0f; }
    public override float Damage { get => 1f; }
    /// <summary>
    /// A default amount of 4, within the 64 stack limit.
    /// </summary>
    public override int defaultAmount => 4;
    public override float defaultPercent => 0;
    public override ushort defaultDurabCurrent => 0;
    public override ushort defaultDurabOriginal => 0;
}

/// <summary>
/// ThingItem for the torch; id 8 matches Torch_Data.Id.
/// </summary>
public class Torch : ThingItem
{
    public override void SetId() { Id = 8; }
}


/// <summary>
/// Item data for id 8, a stackable light source that is placed by writing block id 20.
/// </summary>
public class Torch_Data : ItemData
{

    public override ushort Id { get => 8; }

    public override string Name { get => "Torch"; }
    public override string Description { get => "Torch"; }
    public override string TextureName { get => "torch"; }
    public override bool Stackable { get => true; }
    public override ushort MaxStackSize { get => 64; }
    public override float WoodSharpness { get => 0f; }
    public override float StoneSharpness { get => 0f; }
    public override float SoilSharpness { get => 0f; }
    public override float OtherSharpness { get => 0f; }
    public override float Damage { get => 1f; }
    public override int defaultAmount => 4;
    public override float defaultPercent => 0;
    public override ushort defaultDurabCurrent => 0;
    public override ushort defaultDurabOriginal => 0;

    /// <summary>
    /// Marks the item as emitting light with the range and colour below; Door_Oak_Data sets this
    /// explicitly to false.
    /// </summary>
    public override bool isLight => true;
    public override float lightRange => 20f;
    /// <summary>
    /// An HTML-style hex colour with the alpha pair last, FF being fully opaque.
    /// </summary>
    public override string lightColor => "#F8B969FF";
    
    /// <summary>
    /// It always places: block id 20 is written at the truncated placePos and one torch is used,
    /// and true is returned. digPos is not read.
    /// </summary>
    public override bool InteractOnHit(ItemBase item, Vector3 digPos, Vector3 placePos)
    {
        Qublock.Core.World.EditBlock((int)placePos.x, (int)placePos.y, (int)placePos.z, 20);
        
        HotbarInventoryManager.instance.LowerItem(1);
        return true;
    }
}


/// <summary>
/// ThingItem for charcoal; id 7 matches Charcoal_Data.Id.
/// </summary>
public class Charcoal : ThingItem
{
    public override void SetId() { Id = 7; }
}

/// <summary>
/// Item data for id 7, a stackable fuel with no interaction override.
/// </summary>
public class Charcoal_Data : ItemData
{

    public override ushort Id { get => 7; }

    public override string Name { get => "Charcoal"; }
    public override string Description { get => "Charcoal"; }
    public override string TextureName { get => "charcoal"; }
    public override bool Stackable { get => true; }
    public override ushort MaxStackSize { get => 64; }
    public override float WoodSharpness { get => 0f; }
    public override float StoneSharpness { get => 0f; }
    public override float SoilSharpness { get => 0f; }
    public override float OtherSharpness { get => 0f; }
    public override float Damage { get => 1f; }
    public override int defaultAmount => 1;
    public override float defaultPercent => 0;
    public override ushort defaultDurabCurrent => 0;
    public override ushort defaultDurabOriginal => 0;
    public override bool IsFuel => true;
    /// <summary>
    /// Same fuel strength as coal.
    /// </summary>
    public override float FuelStrength => 4;
}

/// <summary>
/// ThingItem for coal; id 6 matches Coal_Data.Id.
/// </summary>
public class Coal : ThingItem
{
    public override void SetId() { Id = 6; }
}

/// <summary>
/// Item data for id 6, a stackable fuel whose default amount is random.
/// </summary>
public class Coal_Data : ItemData
{

    public override ushort Id { get => 6; }

    public override string Name { get => "Coal"; }
    public override string Description { get => "Coal"; }
    public override string TextureName { get => "coal"; }
    public override bool Stackable { get => true; }
    public override ushort MaxStackSize { get => 64; }
    public override float WoodSharpness { get => 0f; }
    public override float StoneSharpness { get => 0f; }
    public override float SoilSharpness { get => 0f; }
    public override float OtherSharpness { get => 0f; }
    public override float Damage { get => 1f; }
    /// <summary>
    /// Expression-bodied, so each read rolls again. The integer Range excludes 4, giving 2 or 3,
    /// and two reads can differ.
    /// </summary>
    public override int defaultAmount => UnityEngine.Random.Range(2, 4);
    public override float defaultPercent => 0;
    public override ushort defaultDurabCurrent => 0;
    public override ushort defaultDurabOriginal => 0;
    public override bool IsFuel => true;
    public override float FuelStrength => 4;
}

/// <summary>
/// ThingItem for the diamond; id 25 matches Diamond_Data.Id.
/// </summary>
public class Diamond : ThingItem
{
    public override void SetId() { Id = 25; }
}

/// <summary>
/// Item data for id 25, a stackable material with only the base property values and no behaviour
/// overrides.
/// </summary>
public class Diamond_Data : ItemData
{

    public override ushort Id { get => 25; }

    public override string Name { get => "Diamond"; }
    public override string Description { get => "They say that Diamonds are a Girl's best friend.. However my best friend's name is not Marina."; }
    public override string TextureName { get => "diamond"; }
    public override bool Stackable { get => true; }
    public override ushort MaxStackSize { get => 64; }
    public override float WoodSharpness { get => 0f; }
    public override float StoneSharpness { get => 0f; }
    public override float SoilSharpness { get => 0f; }
    public override float OtherSharpness { get => 0f; }
    public override float Damage { get => 1f; }

    public override int defaultAmount => 1;
    public override float defaultPercent => 0;
    public override ushort defaultDurabCurrent => 0;
    public override ushort defaultDurabOriginal => 0;


}

/// <summary>
/// ThingItem for the gold ingot; id 26 matches Ingot_Gold_Data.Id.
/// </summary>
public class Ingot_Gold : ThingItem
{
    public override void SetId() { Id = 26; }
}

/// <summary>
/// Item data for id 26, a plain stackable material; its Name returns the class-style string
/// "Ingot_Gold".
/// </summary>
public class Ingot_Gold_Data : ItemData
{

    public override ushort Id { get => 26; }

    public override string Name { get => "Ingot_Gold"; }
    public override string Description { get => "Sparkly! However useless and, much like Iron, unfit to be eaten.\nOh but it does look so pretty!"; }
    public override string TextureName { get => "ingot_gold"; }
    public override bool Stackable { get => true; }
    public override ushort MaxStackSize { get => 64; }
    public override float WoodSharpness { get => 0f; }
    public override float StoneSharpness { get => 0f; }
    public override float SoilSharpness { get => 0f; }
    public override float OtherSharpness { get => 0f; }
    public override float Damage { get => 1f; }
    public override int defaultAmount => 1;
    public override float defaultPercent => 0;
    public override ushort defaultDurabCurrent => 0;
    public override ushort defaultDurabOriginal => 0;


}

/// <summary>
/// ThingItem for the iron ingot; id 27 matches Ingot_Iron_Data.Id.
/// </summary>
public class Ingot_Iron : ThingItem
{
    public override void SetId() { Id = 27; }
}

/// <summary>
/// Item data for id 27, a plain stackable material laid out like the gold ingot.
/// </summary>
public class Ingot_Iron_Data : ItemData
{
    public override ushort Id { get => 27; }
    public override string Name { get => "Ingot_Iron"; }
    public override string Description { get => "Incomprehensibly and inordinately inedible. Rather sturdy though.."; }
    public override string TextureName { get => "ingot_iron"; }
    public override bool Stackable { get => true; }
    public override ushort MaxStackSize { get => 64; }
    public override float WoodSharpness { get => 0f; }
    public override float StoneSharpness { get => 0f; }
    public override float SoilSharpness { get => 0f; }
    public override float OtherSharpness { get => 0f; }
    public override float Damage { get => 1f; }
    public override int defaultAmount => 1;
    public override float defaultPercent => 0;
    public override ushort defaultDurabCurrent => 0;
    public override ushort defaultDurabOriginal => 0;
}

/// <summary>
/// ThingItem for the diamond axe; id 4 matches Axe_Diamond_Data.Id.
/// </summary>
public class Axe_Diamond : ThingItem
{
    public override void SetId() { Id = 4; }
}

/// <summary>
/// Item data for id 4, a durability tool that is sharp against wood only.
/// </summary>
public class Axe_Diamond_Data : ItemData
{

    public override ushort Id { get => 4; }

    public override string Name { get => "Diamond Axe"; }
    public override string Description { get => "Diamond Axe"; }
    public override string TextureName { get => "axe-diamond"; }
    public override bool Stackable { get => false; }
    /// <summary>
    /// Tools set a stack size and default amount of 0 and carry durability instead; foods and
    /// materials use 1 or more.
    /// </summary>
    public override ushort MaxStackSize { get => 0; }
    public override float WoodSharpness { get => 4f; }
    public override float StoneSharpness { get => 0f; }
    public override float SoilSharpness { get => 0f; }
    public override float OtherSharpness { get => 0f; }
    public override float Damage { get => 6f; }
    public override int defaultAmount => 0;
    /// <summary>
    /// Tools start at a percent of 1 with current and original durability both 1561, whereas the
    /// other items here use 0 for all three.
    /// </summary>
    public override float defaultPercent => 1;
    public override ushort defaultDurabCurrent => 1561;
    public override ushort defaultDurabOriginal => 1561;

}


/// <summary>
/// ThingItem for the diamond battle axe; id 40 matches BattleAxe_Diamond_Data.Id.
/// </summary>
public class BattleAxe_Diamond : ThingItem
{
    public override void SetId() { Id = 40; }
}

/// <summary>
/// Item data for id 40. It matches the diamond axe in wood sharpness and durability and differs
/// only in damage, name and texture.
/// </summary>
public class BattleAxe_Diamond_Data : ItemData
{

    public override ushort Id { get => 40; }

    public override string Name { get => "Diamond BattleAxe"; }
    public override string Description { get => "Diamond BattleAxe"; }
    public override string TextureName { get => "battle-axe-diamond"; }
    public override bool Stackable { get => false; }
    public override ushort MaxStackSize { get => 0; }
    public override float WoodSharpness { get => 4f; }
    public override float StoneSharpness { get => 0f; }
    public override float SoilSharpness { get => 0f; }
    public override float OtherSharpness { get => 0f; }
    /// <summary>
    /// Damage 7, one above the diamond axe's 6 and two above the pickaxe's 5.
    /// </summary>
    public override float Damage { get => 7f; }
    public override int defaultAmount => 0;
    public override float defaultPercent => 1;
    public override ushort defaultDurabCurrent => 1561;
    public override ushort defaultDurabOriginal => 1561;

}


/// <summary>
/// ThingItem for the diamond pickaxe; id 24 matches Pickaxe_Diamond_Data.Id.
/// </summary>
public class Pickaxe_Diamond : ThingItem
{
    public override void SetId() { Id = 24; }
}

/// <summary>
/// Item data for id 24, a durability tool that is sharp against stone only.
/// </summary>
public class Pickaxe_Diamond_Data : ItemData
{

    public override ushort Id { get => 24; }

    public override string Name { get => "Diamond Pickaxe"; }
    public override string Description { get => "Diamond Pickaxe"; }
    public override string TextureName { get => "pickaxe-diamond"; }
    public override bool Stackable { get => false; }
    public override ushort MaxStackSize { get => 0; }
    public override float WoodSharpness { get => 0f; }
    /// <summary>
    /// Stone sharpness 7 is the only nonzero sharpness on this item; wood, soil and other stay 0.
    /// </summary>
    public override float StoneSharpness { get => 7f; }
    public override float SoilSharpness { get => 0f; }
    public override float OtherSharpness { get => 0f; }
    public override float Damage { get => 5f; }
    public override int defaultAmount => 0;
    public override float defaultPercent => 1;
    public override ushort defaultDurabCurrent => 1561;
    public override ushort defaultDurabOriginal => 1561;
}

