/*
 * On each frame where the left mouse button is released, casts a ray from the main camera through
 * the cursor and uses the tag of the nearest hit collider to toggle one car part between its
 * "Open1" and "Open2" animations. A bool per part remembers which clip the next click plays. The
 * back doors also hide or show their door light, the boot toggles another object's collider, and
 * the sunroof drives two objects with tuned clip speeds. Every target is looked up by name on each
 * click, so scene object names must match these strings.
 */
using System;
using UnityEngine;

[Serializable]
public class Door : MonoBehaviour
{
	public bool click1;

	public bool click2;

	public bool click3;

	public bool click4;

	public bool click5;

	public bool click6;

	public bool click7;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hitInfo;
		// The raycast runs every frame, but only a release frame passes, and only the nearest
		// collider under the cursor counts.
		if (Physics.Raycast(ray, out hitInfo) && Input.GetMouseButtonUp(0))
		{
			if (hitInfo.collider.tag == "DoorFL")
			{
				if (!click1)
				{
					// Flags start false, so the first click plays Open1 and sets the flag, and the
					// next click on the same tag plays Open2 and clears it.
					GameObject.Find("DoorFL").animation.Play("Open1");
					click1 = true;
				}
				else if (click1)
				{
					GameObject.Find("DoorFL").animation.Play("Open2");
					click1 = false;
				}
			}
			else if (hitInfo.collider.tag == "DoorBL")
			{
				if (!click2)
				{
					GameObject.Find("DoorBL").animation.Play("Open1");
					// The left door light stays hidden while the back-left door is open.
					GameObject.Find("DoorLight-LH").renderer.enabled = false;
					click2 = true;
				}
				else if (click2)
				{
					GameObject.Find("DoorBL").animation.Play("Open2");
					GameObject.Find("DoorLight-LH").renderer.enabled = true;
					click2 = false;
				}
			}
			else if (hitInfo.collider.tag == "DoorFR")
			{
				if (!click3)
				{
					GameObject.Find("DoorFR").animation.Play("Open1");
					click3 = true;
				}
				else if (click3)
				{
					GameObject.Find("DoorFR").animation.Play("Open2");
					click3 = false;
				}
			}
			else if (hitInfo.collider.tag == "DoorBR")
			{
				if (!click4)
				{
					GameObject.Find("DoorBR").animation.Play("Open1");
					GameObject.Find("DoorLight-RH").renderer.enabled = false;
					click4 = true;
				}
				else if (click4)
				{
					GameObject.Find("DoorBR").animation.Play("Open2");
					GameObject.Find("DoorLight-RH").renderer.enabled = true;
					click4 = false;
				}
			}
			else if (hitInfo.collider.tag == "Boot2")
			{
				if (!click6)
				{
					GameObject.Find("Boot_2").animation.Play("Open1");
					// Boot_1's box collider stays off while the boot is open and is turned back on
					// when it closes.
					GameObject.Find("Boot_1").GetComponent("BoxCollider").collider.enabled = false;
					click6 = true;
				}
				else if (click6)
				{
					GameObject.Find("Boot_2").animation.Play("Open2");
					GameObject.Find("Boot_1").GetComponent("BoxCollider").collider.enabled = true;
					click6 = false;
				}
			}
			else if (hitInfo.collider.tag == "Sunroof1")
			{
				if (!click7)
				{
					// Resetting time to 0 before Play restarts the clip from its beginning at the
					// given speed.
					GameObject.Find("Sunroof1").animation["Sunroof"].speed = 0.6f;
					GameObject.Find("Sunroof1").animation["Sunroof"].time = 0;
					GameObject.Find("Sunroof1").animation.Play("Sunroof");
					GameObject.Find("Sunroof").animation["Sunroof1"].speed = 0.595f;
					GameObject.Find("Sunroof").animation["Sunroof1"].time = 0;
					GameObject.Find("Sunroof").animation.Play("Sunroof1");
					click7 = true;
				}
				else if (click7)
				{
					// A negative speed, with time set to the clip length, plays Sunroof backwards
					// from its end; the other object plays a separate sunroof2 clip instead of
					// reversing Sunroof1.
					GameObject.Find("Sunroof1").animation["Sunroof"].speed = -0.6f;
					GameObject.Find("Sunroof1").animation["Sunroof"].time = GameObject.Find("Sunroof1").animation["Sunroof"].length;
					GameObject.Find("Sunroof1").animation.Play("Sunroof");
					GameObject.Find("Sunroof").animation["sunroof2"].speed = 0.05f;
					GameObject.Find("Sunroof").animation["sunroof2"].time = 0;
					GameObject.Find("Sunroof").animation.Play("sunroof2");
					click7 = false;
				}
			}
		}
	}

	public virtual void Main()
	{
	}
}
