/// <summary>
/// Registers handlers for server TCP packets by id and decodes them. The handlers open chest and
/// furnace menus with their contents, show server chat, apply hits, pass metadata on and update
/// doors. Each handler reads fields in the order the packet carries them, so reordering the reads
/// breaks decoding.
/// </summary>
public static class EventDump
{
    public static void Setup()
    {
        Network.tcpClient.AddPacket(25, OpenChest);
        Network.tcpClient.AddPacket(28, ServerMessage);
        Network.tcpClient.AddPacket(29, OpenFurnace);
        Network.tcpClient.AddPacket(35, GetHitEvent);
        Network.tcpClient.AddPacket(43, MetaData);
        Network.tcpClient.AddPacket(44, DoorStateUpdate);
    }

    public static void OpenChest(byte[] packet)
    {
        BlitzBit.BlitPacket entPacket = new BlitzBit.BlitPacket(packet);
        // The three ints are the chest coordinates, and they go to Load together with the byte
        // array that follows them.
        int cX = entPacket.GetInt32(), cY = entPacket.GetInt32(), cZ = entPacket.GetInt32();

        InventoryMenuController.instance.OpenMenu(InventoryType.Chest);
        ChestInventoryManager.instance.Load(cX, cY, cZ, entPacket.GetByteArray());
    }

    public static void ServerMessage(byte[] packet)
    {
        BlitzBit.BlitPacket entPacket = new BlitzBit.BlitPacket(packet);
        ChatManager.Append(entPacket.GetString());
    }

    public static void OpenFurnace(byte[] packet)
    {
        BlitzBit.BlitPacket entPacket = new BlitzBit.BlitPacket(packet);
        int cX = entPacket.GetInt32(), cY = entPacket.GetInt32(), cZ = entPacket.GetInt32();

        InventoryMenuController.instance.OpenMenu(InventoryType.Furnace);
        FurnaceManager.instance.LoadData(cX, cY, cZ, entPacket.GetByteArray());
    }

    public static void GetHitEvent(byte[] packet)
    {
        BlitzBit.BlitPacket outPacket = new BlitzBit.BlitPacket(packet);
        // The first string is skipped; the second names the player who hit.
        outPacket.GetString();
        string toHit = outPacket.GetString();

        // Hits from players more than 16 units away are dropped.
        if ((PlayerRef.transform.position - PlayerManager.instance.GetPlayerPosition(toHit)).magnitude > 16f) return;

        Subsistion.DecreaseHealth(outPacket.GetInt32());
        // Knockback follows the attacker's direction plus 2 up, scaled by 4, so direction (1, 0,
        // 0) gives (4, 8, 0).
        Knockback.Apply(
            (PlayerManager.instance.GetPlayerDirection(toHit) + new UnityEngine.Vector3(0, 2.0f, 0)) * 4.0f);
    }

    public static void MetaData(byte[] packet)
    {
        BlitzBit.BlitPacket entPacket = new BlitzBit.BlitPacket(packet);

        MetaDataFetcher.RecvMetaData(entPacket.GetString(), entPacket.GetByteArray());
    }

    public static void DoorStateUpdate(byte[] packet)
    {
        BlitzBit.BlitPacket entPacket = new BlitzBit.BlitPacket(packet);

        // C# evaluates arguments left to right, so the three floats are read as x, y and z before
        // the state string.
        DoorManager.instance.DoorStateUpdate(
            new UnityEngine.Vector3(entPacket.GetSingle(), entPacket.GetSingle(), entPacket.GetSingle()),
            entPacket.GetString());
    }
}
