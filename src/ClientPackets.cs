public enum ClientPackets
{
    OpenChest = 49 // int x, int y, int z; the server answers 25 with the chest's data
}
