/*
 * When the left button is pressed over a collider tagged "Screenshot", renders ExteriorCamera once
 * into an offscreen texture of resWidth by resHeight and saves it as a PNG.
 */
using System.IO;
using System;

using UnityEngine;

[Serializable]
public class Screenshot : MonoBehaviour
{
	public int resWidth;

	public int resHeight;

	public Screenshot()
	{
		// These defaults can be overridden by serialized inspector values.
		resWidth = 4096;
		resHeight = 2232;
	}

	public virtual void Update()
	{
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		RaycastHit hitInfo;
		if (Physics.Raycast(ray, out hitInfo) && Input.GetMouseButtonDown(0)
		&& hitInfo.collider.tag == "Screenshot")
		{
			RenderTexture renderTexture = new RenderTexture(resWidth, resHeight, 24);
			GameObject.Find("ExteriorCamera").camera.targetTexture = renderTexture;
			Texture2D screenShot = new Texture2D(resWidth, resHeight, TextureFormat.RGB24, false);
			GameObject.Find("ExteriorCamera").camera.Render();
			// ReadPixels reads from the active render texture, so this must be set after Render;
			// clearing it and targetTexture afterwards returns the camera to normal output.
			RenderTexture.active = renderTexture;
			screenShot.ReadPixels(new Rect(0, 0, resWidth, resHeight), 0, 0);
			RenderTexture.active = null;
			GameObject.Find("ExteriorCamera").camera.targetTexture = null;
			UnityEngine.Object.Destroy(renderTexture);
			var bytes = screenShot.EncodeToPNG();
			UnityEngine.Object.Destroy(screenShot);
			
			// The name has one-second resolution, so two shots in the same second overwrite;
			// WriteAllBytes throws if the screenshots folder is missing.
			File.WriteAllBytes(Application.dataPath + "/screenshots/screen" + DateTime.Now.ToString("dd-MM-yyyy_HH-mm-ss") + ".png", bytes);
		}
	}

	public virtual void Main()
	{
	}
}
