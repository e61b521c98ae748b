/*
 * Sinks its object along local -y every frame, at twice fallSpeed units per second.
 */
using System;
using UnityEngine;

[Serializable]
public class deadfish : MonoBehaviour
{
    public Transform yourMovementObject;
    public float fallSpeed;
    [NonSerialized]
    public static bool destroy;

    public virtual void Update() => yourMovementObject.Translate(new Vector2(0, -2) * fallSpeed * Time.deltaTime);
}
