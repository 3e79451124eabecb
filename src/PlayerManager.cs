/*
 * Shows remote players and routes their network updates. PlayerManager registers join, leave and
 * position handlers, keeps one NetworkedPlayer per username and ignores packets that carry the
 * local username. Each NetworkedPlayer moves its body to received positions and detaches the head
 * from its rendered model so the head can take the received pitch and yaw. The body then turns its
 * yaw toward the head's yaw. The name tag faces the main camera and is blanked while the UI is
 * hidden. Lookups return the closest player or a named player's position and facing.
 */
using System.Collections.Generic;
using BlitzBit;
using UnityEngine;
using Qublock.FloatingOrigin;
using EigenschaftkeitClient;

public class NetworkedPlayer : MonoBehaviour
{
    /// <summary>
    /// Detached from the rendered model, so it is positioned by hand and destroyed here when
    /// replaced or when this player is destroyed.
    /// </summary>
    Transform head;
    Transform body;
    /// <summary>
    /// Added to every received position before it is applied to the body.
    /// </summary>
    public Vector3 offset;
    public Vector3 headOffset;

    public EigenschaftkeitRenderController renderController;

    public Transform nameTag;

    Transform targetCamera;

    /// <summary>
    /// The body's previous position, used to face the direction of travel.
    /// </summary>
    public Vector3 oldPosCache;

    /// <summary>
    /// The name lives only in the TextMesh text, which is blanked while the UI is hidden, so
    /// usernameCache keeps the real name.
    /// </summary>
    public string username
    {
        get
        {
            return nameTag.GetComponent<TextMesh>().text;
        }
        set
        {
            nameTag.GetComponent<TextMesh>().text = value;
        }
    }

    string usernameCache;
    public void SetUsername(string newUsername)
    {
        username = newUsername;
        usernameCache = newUsername;
    }

    public void SetPosition(Vector3 newPosition)
    {
        // A position that arrives before the first Update sets the model up first, as Update does.
        if(head == null)
        {
            renderCountCache = renderController.renderCount;
            ConfigureHead();
        }

        // An unchanged position returns early, so LookAt is never aimed at the body's own
        // position.
        if(body.position == newPosition + offset)
            return;

        oldPosCache = body.position;

        body.position = newPosition + offset;
        if(head != null) head.position = body.position + headOffset;

        // Looking at the old position and turning 180 degrees faces the direction of travel; the
        // next line keeps only yaw.
        transform.LookAt(oldPosCache);
        transform.Rotate(Vector3.up * 180f);
        body.eulerAngles = new Vector3(0, body.eulerAngles.y, 0);

        // A model without a head turns only toward its travel.
        if(head == null) return;
        Quaternion w = Quaternion.Euler(0, head.eulerAngles.y, 0);

        // Pulls the body 10 percent toward the head until within 48 degrees of the head's yaw, at
        // most 63 times, because the counter is decremented before the check.
        int fc_limit = 64;
        while(Quaternion.Angle(body.rotation, w) > 48f)
        {
            fc_limit--;
            if(fc_limit <= 0)
                break;
            body.rotation = Quaternion.Lerp(body.rotation, head.rotation, 0.1f);
        }

        // Lerping toward the full head rotation can add pitch, so only yaw is kept.
        body.eulerAngles = new Vector3(0, body.eulerAngles.y, 0);
    }

    public void SetRotation(float x, float y)
    {
        if(head == null) return;
        // x is pitch and y is yaw, matching the order the sender writes.
        head.rotation = Quaternion.Euler(new Vector3(x, y, 0));
    }

    /// <summary>
    /// A change in the render controller's renderCount triggers ConfigureHead, so the head is taken
    /// from the new model.
    /// </summary>
    int renderCountCache;
    bool hideCache;

    void ConfigureHead()
    {
        Debug.Log(username + " reconfigured");

        body = transform;
        body.name = username;

        // Any previously detached head is destroyed before the new one is looked up.
        if(head != null) Destroy(head.gameObject);
        // Found by the name "head" under the render controller's first child; if it is missing,
        // head stays null and the methods that need it skip the head work.
        head = renderController.transform.GetChild(0).Find("head");

        if(head == null) return;
        // Unparented so body rotation does not move it; SetPosition places it at the body position
        // plus headOffset.
        head.parent = null;
        head.name = username + "'s head";
        head.gameObject.AddComponent<SyncToOrigin>();
    }

    void Start()
    {
        targetCamera = Camera.main.gameObject.transform;
    }

    void Update()
    {
        // Also retries every frame while no head has been found.
        if(renderController.renderCount != renderCountCache || head == null)
        {
            renderCountCache = renderController.renderCount;
            ConfigureHead();
        }

        // LookAt aims the tag's forward axis at the camera, and the 180-degree turn makes a
        // TextMesh read correctly instead of mirrored.
        nameTag.LookAt(targetCamera);
        nameTag.Rotate(Vector3.up * 180f);

        // Only a change in HideUI rewrites the text.
        if(hideCache != Config.Runtime.Values.HideUI)
        {
            hideCache = Config.Runtime.Values.HideUI;
            username = Config.Runtime.Values.HideUI ? "" : usernameCache;
        }

        // A model without a head leaves the body as it is.
        if(head == null) return;
        Quaternion w = Quaternion.Euler(0, head.eulerAngles.y, 0);

        // Beyond 32 degrees the body eases toward the head; at 60 fps the step is about 0.107 of
        // the gap per frame.
        if(Quaternion.Angle(body.rotation, w) > 32f)
        {
            body.rotation = Quaternion.Lerp(body.rotation, head.rotation, Time.deltaTime * 6.4f);
            body.eulerAngles = new Vector3(0, body.eulerAngles.y, 0);
        }
    }

    void OnDestroy()
    {
        // The catch discards the exception thrown when no head was found or it is already
        // destroyed.
        try
        {
            Destroy(head.gameObject);
        }catch{}
    }
}


public class PlayerManager : MonoBehaviour
{
    public static PlayerManager instance;

    public GameObject playerPrefab;

    /// <summary>
    /// One entry per remote username; the local player is never added.
    /// </summary>
    Dictionary<string, NetworkedPlayer> playerCache = new Dictionary<string, NetworkedPlayer>();

    void Awake()
    {
        instance = this;
    }

    public void Setup()
    {
        // The local username must be set before the handlers below, since every handler compares
        // against it.
        Config.Runtime.Values.Username = (string)Settings.Get("Username", Config.Prefix.DefaultUsername);
        Network.tcpClient.AddPacket(0x01, OnPlayerJoin);
        Network.tcpClient.AddPacket(0x02, OnPlayerLeave);
        // Position updates use the same handler over TCP and UDP.
        Network.tcpClient.AddPacket(0x00, OnPlayerPosUpdate);
        Network.udpClient.AddPacket(0x00, OnPlayerPosUpdate);
    }

    void OnPlayerJoin(byte[] data)
    {
        BlitPacket packet = new BlitPacket(data);
        string username = packet.GetString();
        // A join packet is the username, then a render data string passed to
        // EigenschaftkeitManager.
        string renderData = packet.GetString();

        if(username == Config.Runtime.Values.Username)
            return;

        if(playerCache.ContainsKey(username))
            return;

        // Spawned at y -128 until the first position update arrives.
        playerCache.Add(username, Instantiate(playerPrefab, new Vector3(0, -128, 0), Quaternion.identity).GetComponent<NetworkedPlayer>());
        playerCache[username].SetUsername(username);
        EigenschaftkeitManager.HandleRender(renderData, playerCache[username].renderController);
        // Sends the local position at once over TCP instead of waiting for the timed updates.
        FindObjectOfType<PlayerPosSync>().ForcePosSync();
    }

    void OnPlayerLeave(byte[] data)
    {
        BlitPacket packet = new BlitPacket(data);
        string username = packet.GetString();

        if(username == Config.Runtime.Values.Username)
            return;

        if(!playerCache.ContainsKey(username))
            return;

        Destroy(playerCache[username].gameObject);
        playerCache.Remove(username);
    }

    void OnPlayerPosUpdate(byte[] data)
    {
        BlitPacket packet = new BlitPacket(data);
        string username = packet.GetString();

        if(username == Config.Runtime.Values.Username)
            return;

        if(!playerCache.ContainsKey(username))
            return;

        // Reads x, y, z, then pitch and yaw, the order PlayerPosSync writes them.
        playerCache[username].SetPosition(Origin.OffsetToUnity(new Vector3(packet.GetSingle(), packet.GetSingle(), packet.GetSingle())));
        playerCache[username].SetRotation(packet.GetSingle(), packet.GetSingle());
    }

    /// <summary>
    /// Returns null when there are no remote players; on equal distances the first one found is
    /// kept.
    /// </summary>
    public Transform GetClosestPlayer(Vector3 position)
    {
        Transform result = null;

        float distanceCache = float.PositiveInfinity;
        foreach(var t in playerCache.Values)
        {
            float d = (t.gameObject.transform.position - position).magnitude;
            if(d < distanceCache)
            {
                distanceCache = d;
                result = t.gameObject.transform;
            }
        }

        return result;
    }

    /// <summary>
    /// Also considers the local player, who wins only when strictly closer than every remote
    /// player.
    /// </summary>
    public Transform GetClosestPlayer(Vector3 position, bool t)
    {
        Transform result = null;

        float distanceCache = float.PositiveInfinity;
        foreach(var e in playerCache.Values)
        {
            float d = (e.gameObject.transform.position - position).magnitude;
            if(d < distanceCache)
            {
                distanceCache = d;
                result = e.gameObject.transform;
            }
        }

        if((PlayerRef.transform.position - position).magnitude < distanceCache)
            result = PlayerRef.transform;

        return result;
    }

    public Vector3 GetPlayerDirection(string username)
    {
        if(username == Config.Runtime.Values.Username)
            return PlayerRef.transform.forward;

        // An unknown username gives Vector3.zero.
        if(!playerCache.ContainsKey(username))
            return Vector3.zero;
        return playerCache[username].gameObject.transform.forward;
    }

    public Vector3 GetPlayerPosition(string username)
    {
        if(username == Config.Runtime.Values.Username)
            return PlayerRef.transform.position;
            
        if(!playerCache.ContainsKey(username))
            return Vector3.zero;
        return playerCache[username].gameObject.transform.position;
    }

    
}
