/*
 * Moves its object along local +x at moveSpeed units per second, and the constructor sets the 1.0
 * default.
 */
using System;
using UnityEngine;

[Serializable]
public class moveStraigth : MonoBehaviour
{
    public Transform yourMovementObject;
    public float moveSpeed;

    public moveStraigth() => moveSpeed = 1.0f;

    public virtual void Start(){}
    public virtual void Update() => yourMovementObject.Translate(new Vector3(1, 0, 0) * moveSpeed * Time.deltaTime);
}
