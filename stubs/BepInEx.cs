// Stand-in for the BepInEx loader, not rebuilt.
namespace BepInEx
{
	public class BepInPlugin : System.Attribute
	{
		public BepInPlugin(string GUID, string Name, string Version) { }
	}

	public class BaseUnityPlugin : UnityEngine.MonoBehaviour { }
}
