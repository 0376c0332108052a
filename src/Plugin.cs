/*
 * Uses Harmony to replace the Ferryman enemy's oar with a spoon model loaded from an embedded
 * asset bundle. Awake applies every patch in the assembly. The real Ferryman gets the spoon once,
 * before Start. FerrymanFake is checked on every Update instead. Both paths share the static
 * assets through ObjectReplace.
 */
using BepInEx;
using HarmonyLib;
using System;
using UnityEngine;

namespace FerrymanSpoon
{
    [BepInPlugin("com.ferryman.spoon", "Ferryman Spoon", "0.1")]
	public class Plugin : BaseUnityPlugin
	{
		/// <summary>
		/// Field initializers run in textual order, so the bundle must stay declared above the two
		/// assets loaded from it.
		/// </summary>
		public static AssetBundle unityBundle = AssetBundle.LoadFromMemory(FerrymanSpoon.Resource1.cubee);

		public static GameObject spoonObj = unityBundle.LoadAsset<GameObject>("spoonMain");
		public static Texture spoonTexture = unityBundle.LoadAsset<Texture>("spoonTexture");
		private void Awake()
		{
			var harmony = new Harmony("com.ferryman.spoon");
			harmony.PatchAll();
		}
		[HarmonyPatch(typeof(Ferryman), "Start")]
		class OarPatch
		{
			public static void Prefix(Ferryman __instance)
			{
				SwingCheck2[] sw = __instance.GetComponentsInChildren<SwingCheck2>();
				foreach (var thing in sw)
				{
					if ((thing.transform.parent.name == "Oar_Bone"))
					{
						ObjectReplace(thing.transform.parent, new Vector3(-5E-04f, 3f / 1000f, 7E-04f), Quaternion.Euler(80.9415f, 147.178f, 0.5199f), new Vector3(0.01f, 0.01f, 0.01f), spoonObj, spoonTexture);
						// Hides the object at a fixed hierarchy path (first child, then its fourth
						// child), so this depends on the model's layout.
						__instance.transform.GetChild(0).GetChild(3).gameObject.active = false;
					}
				}
			}
		}


		[HarmonyPatch(typeof(FerrymanFake), "Update")]
		class OarPatchFake
		{
			public static void Prefix(FerrymanFake __instance)
			{
				SwingCheck2[] sw = __instance.GetComponentsInChildren<SwingCheck2>();
				foreach (var thing in sw)
				{
					if ((thing.transform.parent.name == "Oar_Bone"))
					{
						// The oar bone starts with two children, and the added spoon makes three,
						// so the spoon is attached only on the first Update.
						if ((thing.transform.parent.GetChildCount() == 2))
						{
							ObjectReplace(thing.transform.parent, new Vector3(-5E-04f, 3f/1000f, 7E-04f), Quaternion.Euler(80.9415f, 147.178f, 0.5199f), new Vector3(0.01f, 0.01f, 0.01f), spoonObj, spoonTexture);
							__instance.transform.GetChild(0).GetChild(3).gameObject.active = false;
						}
						else
						{
							// Once the spoon is present, the remaining SwingCheck2 components are
							// not scanned.
							break;
						}
					}
				}
			}
		}


		[HarmonyPatch(typeof(Ferryman), "OnDeath")]
		class FerryDeathPatch
		{
			public static void Postfix(Ferryman __instance)
			{
				//For some reason, recently the holding-stuff decided to not properly dissapear?
				UnityEngine.Object.Destroy(__instance.transform.GetChild(0).GetChild(0).GetChild(1).GetChild(2).gameObject);
			}
		}

		public static void ObjectReplace(Transform masterTransform, Vector3 position, Quaternion rotation, Vector3 scale, GameObject obj, Texture texture)
		{
			Debug.Log(spoonTexture);
			// Parenting to the bone makes the spoon follow it, so the position, rotation and scale
			// below are relative to that bone.
			GameObject spoon = UnityEngine.Object.Instantiate(spoonObj, masterTransform);
			spoon.active = true;
			spoon.transform.localRotation = rotation;
			spoon.transform.localPosition = position;
			spoon.transform.localScale = scale;
			// Unity's material property gives this renderer its own material instance, so other
			// objects sharing the asset keep their texture.
			spoon.GetComponentInChildren<Renderer>().material.mainTexture = spoonTexture;
		}
	}
}
