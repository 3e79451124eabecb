/*
 * Models a door block whose panel takes one of eight placements, each a side of the block with an
 * L or R variant. Start registers the door in DoorManager's cache by grid position and loads its
 * saved state from metadata. A right click advances the state with GetToggle, stores its text id
 * as metadata and sends it over TCP. UpdateState turns a text id back into a state and calls
 * Render, which places doorTransform.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using BlitzBit;
using Qublock;
using FloatingOrigin = Qublock.FloatingOrigin;
using UnityEngine;

public class DoorEntity : EntityBlockBehaviour
{
    public Transform doorTransform;
    /// <summary>
    /// Names pair an axis side (P or N, X or Z) with L or R; GetId and UpdateState convert to and
    /// from the same four-character text.
    /// </summary>
    enum DoorState {PX_L, PX_R, NX_L, NX_R, PZ_L, PZ_R, NZ_L, NZ_R }
    DoorState currentState;

    public void Start()
    {
        // The key is the offset position, and OnDestroy removes with a key worked out the same
        // way, so the door has to stay in place between Start and OnDestroy for the entry to be
        // found.
        DoorManager.instance.doorCache.Add(FloatingOrigin.Origin.UnityToOffset(transform.position), this);
        

        var pos = FloatingOrigin.Origin.UnityToOffset(transform.position);
        // The key is dr, then x, y and z formatted with no decimals and joined by o; for example
        // (12, 64, -3) gives dr12o64o-3. OnRightClick builds the same key.
        MetaDataFetcher.FetchMetaData("dr" + pos.x.ToString("0") + "o" + pos.y.ToString("0") + "o" + pos.z.ToString("0"),
            e => {
            // Saved bytes are read as ASCII text, and the loaded state is shown without a sound.
            UpdateState(Encoding.ASCII.GetString(e), false);
                });
    }
    public void OnDestroy()
    {
        DoorManager.instance.doorCache.Remove(FloatingOrigin.Origin.UnityToOffset(transform.position));
    }
    public override bool OnRightClick()
    {
        var pos = FloatingOrigin.Origin.UnityToOffset(transform.position);

        // The new state is saved and sent, but Render is not called here; the panel moves only
        // when UpdateState runs.
        currentState = GetToggle(currentState);
        string id = GetId(currentState);

        MetaDataSetter.SetMetaData("dr" + pos.x.ToString("0") + "o" + pos.y.ToString("0") + "o" + pos.z.ToString("0"), Encoding.ASCII.GetBytes(id));

        BlitPacket packet = new BlitPacket();
        // Written in the order x, y, z, then the id text, so a reader of this packet has to take
        // them in that order.
        packet.Append(pos.x);
        packet.Append(pos.y);
        packet.Append(pos.z);
        packet.Append(id);
        Network.tcpClient.Send(44, packet.ToArray());

        return true;
    }

    public void UpdateState(string newState, bool playSound)
    {
        // Any text other than the eight ids, empty included, falls back to PX_L.
        switch (newState)
        {
            case "PX_L": currentState = DoorState.PX_L; break;
            case "PX_R": currentState = DoorState.PX_R; break;
            case "NX_L": currentState = DoorState.NX_L; break;
            case "NX_R": currentState = DoorState.NX_R; break;
            case "PZ_L": currentState = DoorState.PZ_L; break;
            case "PZ_R": currentState = DoorState.PZ_R; break;
            case "NZ_L": currentState = DoorState.NZ_L; break;
            case "NZ_R": currentState = DoorState.NZ_R; break;
            default: currentState = DoorState.PX_L; break;
        }

        Render(currentState);
        if (playSound)
        {
            // With ints, Random.Range excludes the maximum, so 0 and 1 each come up half the time;
            // the open or close sound is picked at random, not by state.
            if (UnityEngine.Random.Range(0, 2) == 0)
                Sound.PlayLocal("door_open", transform.position);
            else
                Sound.PlayLocal("door_close", transform.position);
        }
    }

    void Render(DoorState state)
    {
        switch (state)
        {
            // Each state moves the panel 0.406 from the block centre toward its side. L and R on
            // the same side differ only by a 180-degree turn about Y, and the Z sides add 90
            // degrees about Z.
            case DoorState.PX_L: doorTransform.position = new Vector3(0.406f, 0f, 0f) + transform.position; doorTransform.eulerAngles = new Vector3(-90f, 0f, 0f); break;
            case DoorState.PX_R: doorTransform.position = new Vector3(0.406f, 0f, 0f) + transform.position; doorTransform.eulerAngles = new Vector3(-90f, 180f, 0f); break;

            case DoorState.NX_L: doorTransform.position = new Vector3(-0.406f, 0f, 0f) + transform.position; doorTransform.eulerAngles = new Vector3(-90f, 180f, 0f); break;
            case DoorState.NX_R: doorTransform.position = new Vector3(-0.406f, 0f, 0f) + transform.position; doorTransform.eulerAngles = new Vector3(-90f, 0f, 0f); break;
            case DoorState.PZ_R: doorTransform.position = new Vector3(0f, 0f, 0.406f) + transform.position; doorTransform.eulerAngles = new Vector3(-90f, 0f, 90f); break;

            case DoorState.PZ_L: doorTransform.position = new Vector3(0f, 0f, 0.406f) + transform.position; doorTransform.eulerAngles = new Vector3(-90f, 180f, 90f); break;
            case DoorState.NZ_R: doorTransform.position = new Vector3(0f, 0f, -0.406f) + transform.position; doorTransform.eulerAngles = new Vector3(-90f, 180f, 90f); break;
            case DoorState.NZ_L: doorTransform.position = new Vector3(0f, 0f, -0.406f) + transform.position; doorTransform.eulerAngles = new Vector3(-90f, 0f, 90f); break;
        }
    }

    DoorState GetToggle(DoorState state)
    {
        switch (state)
        {
            // States pair off: PX_L with PZ_R, NX_L with NZ_R, PX_R with NZ_L, NX_R with PZ_L.
            // Each pair swaps, so two clicks bring the door back to where it started.
            case DoorState.PX_L: return DoorState.PZ_R;
            case DoorState.PZ_R: return DoorState.PX_L;
            case DoorState.NX_L: return DoorState.NZ_R;
            case DoorState.NZ_R: return DoorState.NX_L;
            case DoorState.PX_R: return DoorState.NZ_L;
            case DoorState.NZ_L: return DoorState.PX_R;
            case DoorState.NX_R: return DoorState.PZ_L;
            case DoorState.PZ_L: return DoorState.NX_R;
        }

        // Reached only for a value outside the eight names.
        return DoorState.PX_L;
    }
    string GetId(DoorState state)
    {
        switch (state)
        {
            case DoorState.PX_L: return "PX_L";
            case DoorState.PX_R: return "PX_R";

            case DoorState.NX_L: return "NX_L";
            case DoorState.NX_R: return "NX_R";
            case DoorState.PZ_L: return "PZ_L";
            case DoorState.PZ_R: return "PZ_R";

            case DoorState.NZ_L: return "NZ_L";
            case DoorState.NZ_R: return "NZ_R";
        }

        return "PX_L";
    }

    public override bool OnLeftClick()
    {
        // Always returns false, and DoorSubEntity passes the same result back for its own left
        // clicks.
        return false;
    }
}
