/*
 * Each frame runs the TCP and UDP client callbacks, then advances the entity simulation.
 */
using UnityEngine;

public class GameTickManager : MonoBehaviour
{
    public void Update()
    {
        Network.tcpClient.RunCallBacks();
        Network.udpClient.RunCallBacks();
        
        DriftureInterface.Simulate();
    }
}
