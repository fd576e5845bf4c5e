/*
 * Moves its object one unit along local x and y every frame.
 */
using System;
using UnityEngine;

[Serializable]
public class WindowOpen : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		transform.Translate(1, 1, 0);
	}

	public virtual void Main()
	{
	}
}
