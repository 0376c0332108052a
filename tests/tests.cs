/*
 * Checks how the plugin, set up once, reshapes the bone trees of stub enemies after each message.
 */
#:package xunit.v3@3.2.2
#:project ../src/FerrymanSpoon.csproj
#:property PublishAot=false
using UnityEngine;
using Xunit;

public class PluginTests
{
	static PluginTests() => new GameObject("Plugin", typeof(FerrymanSpoon.Plugin)).components[1].SendMessage("Awake");

	static Transform Spine<T>(params string[] messages) where T : Component
	{
		var enemy = EnemyPrefab.Spawn<T>();
		foreach (var message in messages)
			enemy.SendMessage(message);
		// The path runs Model, Armature, Spine, and Spine holds Hand_L, Hand_R and Oar_Bone.
		return enemy.transform.GetChild(0).GetChild(0).GetChild(1);
	}

	[Fact]
	public void StartPutsSpoonUnderOarBoneAndHidesOar()
	{
		var spine = Spine<Ferryman>("Start");
		// Oar_Bone already holds Oar_Tip and SwingCheck, so index 2 is the spoon.
		var spoon = spine.GetChild(2).GetChild(2);
		Assert.Equal(new Vector3(0.01f, 0.01f, 0.01f), spoon.localScale);
		Assert.Same(FerrymanSpoon.Plugin.spoonTexture, spoon.gameObject.GetComponentInChildren<Renderer>().material.mainTexture);
		// Spine's grandparent is Model, whose child 3 is Oar.
		Assert.False(spine.parent.parent.GetChild(3).gameObject.active);
	}

	[Fact]
	public void FakeUpdateLeavesOneSpoon() => Assert.Equal(3, Spine<FerrymanFake>("Update", "Update").GetChild(2).GetChildCount());

	/// <summary>
	/// Two children left means Oar_Bone, one of Spine's three, was removed.
	/// </summary>
	[Fact]
	public void OnDeathTakesOarBoneAway() => Assert.Equal(2, Spine<Ferryman>("OnDeath").GetChildCount());
}
