/*
 * Runs the plugin's Awake, drives a stub Ferryman and FerrymanFake through Start, Update and
 * OnDeath, and prints their object trees.
 */
#:project ../src/FerrymanSpoon.csproj
#:property PublishAot=false
using UnityEngine;

new GameObject("Plugin", typeof(FerrymanSpoon.Plugin)).components[1].SendMessage("Awake");
var ferryman = EnemyPrefab.Spawn<Ferryman>();
var fake = EnemyPrefab.Spawn<FerrymanFake>();
ferryman.SendMessage("Start");
fake.SendMessage("Update");
fake.SendMessage("Update");
Print(ferryman);
Print(fake);
ferryman.SendMessage("OnDeath");
Console.WriteLine("After OnDeath:");
Print(ferryman);

static void Print(Component node, string indent = "")
{
	// Each depth indents two more spaces, and inactive objects show as hidden.
	Console.WriteLine(indent + node.name + (node.gameObject.active ? "" : " (hidden)"));
	node.transform.children.ForEach(child => Print(child, indent + "  "));
}
