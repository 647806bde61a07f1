// Does the Unity engine's part: builds the two scenes and runs a frame for each typed line of keys.
using System;
using UnityEngine;

Game game = null;
string level = null;
Load("TitleScene");
// Runs one frame per input line until end of input; the space-separated words on the line are the
// keys held during that frame.
while (Console.ReadLine() is string line) {
	Input.keys = [.. line.Split(' ')];
	Send("Update");
	// If a script changed the level name during Update, the new scene is built only after every
	// object has had its Update.
	if (Application.loadedLevelName != level)
		Load(Application.loadedLevelName);
	if (level == "TitleScene")
		Console.WriteLine(level);
	else
		Console.WriteLine($"{level} muncher {Show(game.muncher.transform.position)} path {Show(game.currentPos)} objects {GameObject.scene.Count}");
}

void Load(string name) {
	level = Application.loadedLevelName = name;
	GameObject.scene.Clear();
	if (name == "TitleScene")
		new GameObject("Title").AddComponent<StartScript>();
	else {
		var muncher = new GameObject("Muncher");
		muncher.AddComponent<Muncher>();
		new GameObject("MunchyPic");
		game = new GameObject("Game").AddComponent<Game>();
		game.Block = new GameObject("Block");
		game.muncher = muncher;
	}
	Send("Start");
}

void Send(string message) {
	// Iterates a copy, since scripts may create or destroy objects while handling the message.
	foreach (var obj in GameObject.scene.ToArray())
		obj.SendMessage(message);
}

string Show(Vector3 position) => $"{position.x},{position.y}";
