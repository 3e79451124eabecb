/*
 * Packs the local player's position with the floating-origin offset removed, yaw, inventory bytes
 * and health into one buffer, and restores them in the same order. Empty data starts a fresh
 * player instead. Update sends the packed data to the server as TCP packet 0x21 every 320 seconds,
 * and MakeSaveCall sends it at once.
 */
using UnityEngine;
using BufferSharp;
using Qublock.FloatingOrigin;
using SubsistionInternal;

public class PlayerDataManager : MonoBehaviour
{
    public static PlayerDataManager instance;

    void Awake()
    {
        instance = this;
    }

    public byte[] GetPlayerData()
    {
        BufferBuilder buffer = new BufferBuilder();

        // Removing the floating-origin offset stores position in the same frame that SetPlayerData
        // restores it into after resetting the origin.
        buffer.Append(PlayerRef.transform.position.x - Origin.worldX);
        buffer.Append(PlayerRef.transform.position.y - Origin.worldY);
        buffer.Append(PlayerRef.transform.position.z - Origin.worldZ);
        buffer.Append(PlayerRef.transform.eulerAngles.y);
        buffer.Append(StandardInventoryManager.instance.GetData());
        buffer.Append(SubsistionHealthManager.health);

        return buffer.ToArray();
    }

    public void SetPlayerData(byte[] data)
    {
        // An empty buffer means no saved data.
        if(data.Length == 0)
        {
            CreateNewPlayerDataInstance();
            return;
        }

        // Reads must follow the write order in GetPlayerData: x, y, z, yaw, inventory bytes,
        // health.
        BufferBuilder buffer = new BufferBuilder(data);

        float xp = buffer.GetSingle();
        float yp = buffer.GetSingle();
        float zp = buffer.GetSingle();
        float yr = buffer.GetSingle();

        // The origin is reset first, so the saved coordinates can be assigned as they are.
        Origin.ReturnToOrigin();
        PlayerRef.transform.position = new Vector3(xp, yp, zp);
        PlayerRef.transform.eulerAngles = new Vector3(0, yr, 0);

        StandardInventoryManager.instance.SetData(buffer.GetByteArray());

        // Maximum health is fixed at 20 before the saved health is applied.
        Subsistion.SetMaxHealth(20);
        Subsistion.SetHealth(buffer.GetInt32());
    }

    /// <summary>
    /// The first automatic save comes 320 seconds after start.
    /// </summary>
    private float timer = 320f;

    void CreateNewPlayerDataInstance()
    {
        Origin.ReturnToOrigin();
        // A fresh player starts at height 70 above the origin, facing yaw 0, with full health.
        PlayerRef.transform.position = new Vector3(0, 70f, 0);
        PlayerRef.transform.eulerAngles = new Vector3(0, 0, 0);
        Subsistion.SetMaxHealth(20);
        Subsistion.RestoreHealth();
    }

    public void MakeSaveCall()
    {
        Network.tcpClient.Send(0x21, GetPlayerData());
    }

    void Update()
    {

        timer -= Time.deltaTime;
        if(timer < 0)
            timer = 320f;
        else
            return;
        
        MakeSaveCall();
    }
}
