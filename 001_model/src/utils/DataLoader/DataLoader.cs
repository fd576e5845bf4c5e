/*
 * Builds the car catalogue at startup. LoadCatalogue starts a coroutine, so this component must be
 * active. The coroutine reads a JSON file packed in the app, turns each entry under "variants"
 * into a Variant with its colours, alloys and accessories, and appends them to AppModel.aVariants.
 * It then downloads the accessory bundle named in the JSON, stores it in AppModel, sets
 * bAccessoriesLoaded and only then runs the callback.
 */
using UnityEngine;
using LitJson;
using System.Collections;
using model;
using components;


namespace utils.DataLoader
{
	/// <summary>
	/// Takes no arguments: callers read the loaded results from AppModel's static fields.
	/// </summary>
	public delegate void CallBackFunction ();
	
	/// <summary>
	/// Reads the catalogue that AppModel.sJsonURL names from the app's assets into AppModel.aVariants,
	/// loads the accessory bundle into AppModel.asset_Accessories, then calls back.
	/// </summary>
	public class DataLoader : MonoBehaviour
	{
		public void LoadCatalogue(CallBackFunction callback)
		{
			StartCoroutine(Load(callback));
		}

		IEnumerator Load(CallBackFunction callback)
		{
			WWW www = new WWW("jar:file://" + Application.dataPath + "!" + AppModel.sJsonURL);
			yield return www;

			// Every key read below must be present with the type its cast expects; otherwise the
			// cast throws and the coroutine stops before the callback.
			JsonData catalogue = JsonMapper.ToObject(www.text);
			JsonData variants = catalogue["variants"];
			for (int i = 0; i < variants.Count; i++)
			{
				JsonData v = variants[i];
				Variant pVariant = new Variant((string)v["make"], (string)v["model"]);
				pVariant.Name = (string)v["name"];
				pVariant.Engine = (string)v["engine"];
				pVariant.Fuel = (string)v["fuel"];
				pVariant.Transmission = (string)v["transmission"];
				pVariant.Price = (int)v["price"];
				pVariant.Image = (string)v["image"];
				// Enums come from plain integers, for example "drive": 1 gives eWheelDrive_Rear.
				pVariant.Drive = (EWheelDrive)(int)v["drive"];
				pVariant.WheelType = (EWheels)(int)v["wheels"];
				pVariant.Windows = (ECarWindowType)(int)v["windows"];
				pVariant.DoorHandles = (bool)v["doorHandles"];
				pVariant.SideMirrors = (bool)v["sideMirrors"];
				pVariant.Bumper = (bool)v["bumper"];

				JsonData list = v["colours"];
				for (int j = 0; j < list.Count; j++)
					pVariant.AddVariantColor((string)list[j]["name"], (int)list[j]["price"], (string)list[j]["image"],
						(int)list[j]["r"], (int)list[j]["g"], (int)list[j]["b"]);

				list = v["alloys"];
				for (int j = 0; j < list.Count; j++)
					pVariant.AddVariantAlloy((string)list[j]["name"], (int)list[j]["price"], (string)list[j]["image"]);

				list = v["accessories"];
				for (int j = 0; j < list.Count; j++)
					pVariant.AddVariantAccessory((string)list[j]["name"], (int)list[j]["price"], (string)list[j]["image"],
						(string)list[j]["type"], (string)list[j]["category"], (string)list[j]["object"]);

				// Entries are appended, so calling LoadCatalogue twice lists each variant twice.
				AppModel.aVariants.Add(pVariant);
			}

			// The bundle name in the JSON is relative to AppModel.sBaseURL.
			AppModel.sAccessoryBundleURL = AppModel.sBaseURL + (string)catalogue["accessoryBundle"];
			WWW bundle = new WWW(AppModel.sAccessoryBundleURL);
			yield return bundle;
			AppModel.asset_Accessories = bundle.assetBundle;
			// The flag is set only after the bundle is stored.
			AppModel.bAccessoriesLoaded = true;

			// Runs last, so the catalogue and the accessory bundle are both in place when it is
			// called.
			callback();
		}
	}
}
