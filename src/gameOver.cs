/*
 * Empty lifecycle hooks, so attaching it changes nothing at runtime.
 */
using System;
using UnityEngine;

[Serializable]
public class gameOver : MonoBehaviour
{
	public virtual void Start(){}
	public virtual void Update(){}
}
