// The start: plays the engine player's part. It loads scene Menu, then reads one command a line
// and turns it into a click, game time, or what the physics engine reports, printing one status
// line after each. The game itself is src/.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Main and the tests both go through Do, so a test line behaves exactly like a typed one.
/// </summary>
public static class Program {
	/// <summary>
	/// Printed instead of a status line whenever a line fits no branch, including a click, hit or
	/// pass whose target is not found.
	/// </summary>
	const string usage = "usage: click NAME | wait SECONDS | hit [NAME] | pass [NAME]";

	/// <summary>
	/// Register must run before Play, which looks the scene up by name; the loop ends at end of
	/// input or once Application.Quit has set Engine.quit.
	/// </summary>
	static void Main () {
		Scenes.Register();
		Engine.Play("Menu");
		Status();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) {
			Do(line);
		}
	}

	public static void Do (string line) {
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string command = words.Length > 0 ? words[0] : "";
		// Words after the first are joined with single spaces, so a name such as Main Camera is
		// found even if typed with extra spaces.
		string name = words.Length > 1 ? string.Join(" ", words.Skip(1)) : null;
		GameObject player = GameObject.Find("Player");
		// With no name the target is the nearest obstacle; for wait the number is looked up as a
		// name, and the result goes unused.
		GameObject target = name == null ? Nearest(player, command == "pass") : GameObject.Find(name);
		Collider2D collider = target?.GetComponent<Collider2D>();
		// EndOfFrame runs straight after the click, so a scene the click asked for is loaded and
		// its scripts started before the status line.
		if (command == "click" && target != null && Scenes.onClick.TryGetValue(target, out Action click)) {
			click();
			Engine.EndOfFrame();
		} else if (command == "wait" && float.TryParse(name, NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) {
			Engine.Wait(seconds);
		} else if (command == "hit" && player != null && target != null) {
			// Only the player's scripts get the message, and the collision carries the target as
			// the object hit.
			player.SendMessage("OnCollisionEnter2D", new Collision2D { gameObject = target });
		} else if (command == "pass" && player != null && collider != null && collider.enabled) {
			// A target whose collider is off falls through to usage.
			player.SendMessage("OnTriggerExit2D", collider);
		} else {
			Console.WriteLine(usage);
			return;
		}
		// No status line is printed once the game has quit.
		if (!Engine.quit) {Status();}
	}

	/// <summary>
	/// The live obstacle nearest the player; for a trigger to leave, one whose collider is on.
	/// </summary>
	static GameObject Nearest (GameObject player, bool trigger) {
		// Menu has no Player, so a hit or pass without a name prints usage there.
		if (player == null) {return null;}
		Vector3 at = player.transform.position;
		// Squared distance orders the same as distance; on a tie the earlier object in
		// Engine.objects wins, since OrderBy keeps the input order.
		return Obstacles().Where(go => !trigger || go.GetComponent<Collider2D>().enabled)
			.OrderBy(go => Math.Pow(go.transform.position.x - at.x, 2) + Math.Pow(go.transform.position.y - at.y, 2)).FirstOrDefault();
	}

	static IEnumerable<GameObject> Obstacles () {
		// Prefabs are never in Engine.objects, so only live clones of the tagged obstacles are
		// counted.
		return Engine.objects.Where(go => go.tag == "Hinder" && go.activeInHierarchy);
	}

	static void Status () {
		// The scene name comes first, then the text of each active Text in quotes, in the order
		// the objects were made.
		List<string> parts = new List<string> { Engine.scene };
		parts.AddRange(Engine.objects.Where(go => go.activeInHierarchy && go.GetComponent<Text>() != null).Select(go => "\"" + go.GetComponent<Text>().text + "\""));
		GameObject camera = GameObject.FindGameObjectWithTag("MainCamera");
		GameObject player = GameObject.Find("Player");
		// Only the Game scene has both, so a Menu status holds just the scene and its texts.
		if (camera != null && player != null) {
			CameraHandler drive = camera.GetComponent<CameraHandler>();
			Vector2 velocity = player.GetComponent<Rigidbody2D>().velocity;
			parts.Add(string.Format(CultureInfo.InvariantCulture, "camera ({0:0.00}, {1:0.00}) move {2} level {3} speed {4}", camera.transform.position.x, camera.transform.position.y, drive.statusMove, drive.level, drive.cameraSpeed));
			parts.Add(string.Format(CultureInfo.InvariantCulture, "player velocity ({0:0.00}, {1:0.00}) score {2}", velocity.x, velocity.y, player.GetComponent<PlayerHandler>().score));
			parts.Add("obstacles " + Obstacles().Count());
		}
		Console.WriteLine(string.Join(" | ", parts));
	}
}
