using UnityEngine;

/// <summary>
/// On the exterior camera: puts the car's pivot and this camera in the pose a feature asks for, from
/// Main_UI through SetCameraPosition, or from the NGUI buttons through NGUITools.carRot, camRot,
/// camFov and Animate.
/// </summary>
public class CarRotation_New : MonoBehaviour
{
	private GameObject pTarget;		// Pivot point which car revolves around

	void Start()
	{
		pTarget = GameObject.Find("Target");
	}

	void Update()
	{
		if (NGUITools.Animate)
		{
			NGUITools.Animate = false;
			SetCameraPosition(NGUITools.carRot, NGUITools.camRot, NGUITools.camFov);
		}
	}

	public void SetCameraPosition(Vector3 carRotation, Vector3 cameraRotation, float fov)
	{
		pTarget.transform.rotation = Quaternion.Euler(carRotation);
		transform.rotation = Quaternion.Euler(cameraRotation);
		camera.fieldOfView = fov;
	}
}
