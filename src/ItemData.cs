/*
 * ItemData gives default properties that item subclasses override. At load, InitializeItemData
 * uses reflection to create the base type and each concrete subclass in its assembly and stores
 * them in a buffer. ItemLoader.Start later calls InitializeItems, which keys them by Id into
 * itemData. Get returns a fresh default ItemData (Id 404) for unknown ids, and ItemLightInfo reads
 * its light fields through Get.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using System.Reflection;

public class NullItem : ThingItem
{
    /// <summary>
    /// Id 404 is the same Id as the default ItemData.
    /// </summary>
    public override void SetId() { this.Id = 404; }
}

public class ItemData
{
    public virtual ushort Id { get { return 404; } }
    public virtual string Name { get { return "Unknown Item"; } }
    public virtual string Description { get { return "Unknown Item"; } }
    public virtual string TextureName { get { return "Unknown Item"; } }

    public virtual bool Stackable { get { return true; } }
    public virtual ushort MaxStackSize { get { return 64; } }

    public virtual float WoodSharpness { get { return 0; } }
    public virtual float StoneSharpness { get { return 0; } }
    public virtual float SoilSharpness { get { return 0; } }
    public virtual float OtherSharpness { get { return 0; } }
    public virtual float Damage { get { return 0; } }

    public virtual int defaultAmount { get { return 0; } }
    public virtual float defaultPercent { get { return 0; } }
    public virtual ushort defaultDurabCurrent { get { return 0; } }
    public virtual ushort defaultDurabOriginal { get { return 0; } }

    public virtual bool isLight { get { return false; } }

    public virtual float lightRange { get { return 0; } }

    public virtual string lightColor { get { return ""; } }

    public virtual bool InteractOnHit(ItemBase item, Vector3 digPos, Vector3 placePos) { return false; }
    public virtual void InteractOnMiss(ItemBase item) { }
    public virtual bool InteractOverride(ItemBase item) { return false; }

    public virtual ItemBase SmeltResult() { return new BlockItem(19); }
    public virtual bool IsFuel { get { return false; } }
    public virtual float FuelStrength { get { return 0; } }
}

public static class ItemIndex
{
    public static Dictionary<ushort, ItemData> itemData = new Dictionary<ushort, ItemData>();
    public static ItemData[] itemDataBuffer;


    [RuntimeInitializeOnLoadMethod]
    public static void InitializeItemData()
    {
        List<ItemData> itemsList = new List<ItemData>();
        // The base instance is stored first and is keyed under 404.
        itemsList.Add(new ItemData());
        foreach (Type type in Assembly.GetAssembly(typeof(ItemData)).GetTypes())
        {
            // Each subclass needs a public parameterless constructor, because
            // Activator.CreateInstance uses it.
            if (type.IsClass && !type.IsAbstract && type.IsSubclassOf(typeof(ItemData)))
            {
                itemsList.Add((ItemData)Activator.CreateInstance(type));
            }
        }
        itemDataBuffer = itemsList.ToArray();
        Debug.Log("Total Items Loaded: " + itemsList.Count);
    }

    public static ItemData Get(ushort Id)
    {
        // Before InitializeItems has run, every id resolves to the defaults.
        if (itemData.ContainsKey(Id))
            return itemData[Id];
        else
            return new ItemData();
    }

    public static void InitializeItems()
    {
        // Runs once; later calls return early because the dictionary is already filled.
        if (itemData.Count > 0)
            return;
        for (int i = 0; i < itemDataBuffer.Length; i++)
        {
            // Dictionary.Add throws on a repeated Id, so each subclass needs a unique Id distinct
            // from the base's 404.
            itemData.Add(itemDataBuffer[i].Id, itemDataBuffer[i]);
        }
        // The buffer is emptied after copying; from then on the count check above stops any
        // rebuild.
        itemDataBuffer = new ItemData[0];
    }
}

public static class ItemLightInfo
{
    public static bool IsLight(ushort id)
    {
        return ItemIndex.Get(id).isLight;
    }

    public static float LightRange(ushort id)
    {
        return ItemIndex.Get(id).lightRange;
    }

    public static string LightColorHex(ushort id)
    {
        return ItemIndex.Get(id).lightColor;
    }
}

public class ItemLoader : MonoBehaviour
{
    void Start()
    {
        ItemIndex.InitializeItems();
    }
}
