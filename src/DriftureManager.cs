using System;
using UnityEngine;

/// <summary>
/// The entity requests of the game. DriftureInterface.ConfigureDriftureManager sets them to send
/// the request to the server; what the server sends back is applied by DriftureInterface.
/// Positions are world (offset) coordinates.
/// </summary>
public static class DriftureManager
{
    public static Action<int, Vector3, byte[]> CreateEntity;
    public static Action<int> DeleteEntity;
    public static Action<int, int, string> AttackEntity;
    public static Action<int, string> InteractEntity;
}
