/// <summary>
/// Packet ids that the scripts name but do not number, and the traffic of the connection itself.
/// The numbered ids (0-44) are written where they are sent and handled. Payloads are BlitPackets
/// unless marked raw.
/// </summary>
public static class Packet
{
    public const int Chat = 45;              // string message; the server answers 28 "name: message" to everyone
    public const int NoNameChat = 46;        // string message; 28 with the message alone
    public const int TimeGet = 47;           // raw {1}; the server answers TimeSet
    public const int TimeSet = 48;           // float Day, int DayCount
    public const int Join = 50;              // string username, string renderData
    public const int PlayerData = 51;        // raw: the bytes of the last 33 of this username, empty for a new player
    public const int ChunkData = 52;         // int cx, int cy, int cz, byte[] gzip of 32768 ushorts, index x + 32 * (y + 32 * z)
    public const int BlockEdit = 53;         // int x, int y, int z, ushort id; relayed to the others as 7
    public const int BlockToggle = 54;       // int x, int y, int z, ushort id; relayed to the others as 9
    public const int ChestSave = 55;         // int x, int y, int z, byte[] chestData
    public const int EntityCreate = 56;      // int type, float x, float y, float z, byte[] metaData
    public const int EntitySpawn = 57;       // int id, int type, float x, float y, float z, byte[] metaData, string controller
    public const int EntityDelete = 58;      // int id; the server answers EntityDespawn to everyone
    public const int EntityDespawn = 59;     // int id
    public const int EntityAttack = 60;      // int id, int damage, string attacker; relayed to everyone as EntityAttacked
    public const int EntityAttacked = 61;
    public const int EntityInteract = 62;    // int id, string sender; relayed to everyone as EntityInteracted
    public const int EntityInteracted = 63;
    public const int EntityMove = 64;        // int id, float x, float y, float z, float yaw; relayed to the others as EntityMoved
    public const int EntityMoved = 65;
    public const int EntityControl = 66;     // int id, string controller
    public const int EntityMetaRequest = 67; // int id, string requester; sent to the controller
    public const int EntityMetaReply = 68;   // int id, string requester, byte[] metaData; the server answers EntitySpawn to the requester
}
