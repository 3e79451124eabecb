/*
 * Update has an empty body, so this component does nothing each frame.
 */
using Qublock;
using UnityEngine;

public class TestSpawning : MonoBehaviour
{
    void Update()
    {
    }
}
