using UnityEngine;

namespace utils.OpenClose
{
	/// <summary>
	/// A part of the car that opens and closes, under its name in the scene. It starts closed.
	/// </summary>
	public class OpenCloseObject
	{
		private string sName;
		private GameObject pObject;
		private EOpenCloseState eState = EOpenCloseState.eOpenCloseState_Close;

		public OpenCloseObject(string name, GameObject obj)
		{
			sName = name;
			pObject = obj;
		}

		public string GetName()
		{
			return sName;
		}

		public GameObject GetObject()
		{
			return pObject;
		}

		public EOpenCloseState State
		{
			get { return eState; }
			set { eState = value; }
		}
	}
}
