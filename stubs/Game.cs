// Stand-ins for the game's classes, logic left out, and its enemy prefab's layout.
using UnityEngine;

public class Ferryman : MonoBehaviour
{
	void Start() { }
	void OnDeath() { }
}
public class FerrymanFake : MonoBehaviour
{
	void Update() { }
}
public class SwingCheck2 : MonoBehaviour { }

public static class EnemyPrefab
{
	public static T Spawn<T>() where T : Component
	{
		var root = new GameObject(typeof(T).Name, typeof(T));
		var armature = Add(Add(root.transform, "Model")[0], "Armature", "Body", "Hood", "Oar")[0];
		var oarBone = Add(Add(armature, "Hips", "Spine")[1], "Hand_L", "Hand_R", "Oar_Bone")[2];
		Add(oarBone, "Oar_Tip");
		new GameObject("SwingCheck", typeof(SwingCheck2)) { transform = { parent = oarBone } };
		return (T)root.components[1];
	}

	static Transform[] Add(Transform parent, params string[] names) =>
		System.Array.ConvertAll(names, name => new GameObject(name) { transform = { parent = parent } }.transform);
}
