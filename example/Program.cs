// The example program: plays the engine's part. It loads a scene, then reads one command a line
// from standard input: load, press, drag, pick, wait, show.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.UI;

public static class Program
{
	public static void Main(string[] args)
	{
		// With no argument the gameplay loading scene is built; Scenes.Load also sets the engine's
		// scene builder, which later load commands and in-game scene changes reuse.
		Scenes.Load(args.Length > 0 ? args[0] : "LoadingScene-GamePlay");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Empty parts are dropped, so repeated spaces do no harm and a blank line is skipped.
			var word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (word.Length == 0) continue;
			// The active object named by the second word, or null; a name that contains a space
			// can't be given.
			var target = word.Length > 1 ? GameObject.Find(word[1]) : null;
			switch (word[0])
			{
				case "load" when word.Length == 2: Scenes.Load(word[1]); break;
				case "press" when word.Length == 3 && target != null: target.SendMessage(word[2]); break;
				// Drag clamps each axis to -1..1, so "drag Touchpad 2 0" sets (1, 0).
				case "drag" when word.Length == 4 && target?.GetComponent<TouchControl>() != null:
					target.GetComponent<TouchControl>().Drag = new Vector2(Number(word[2]), Number(word[3]));
					break;
				case "pick" when word.Length == 4:
					// ToArray fixes the list of pickers before any OnSetColor message runs; the
					// three numbers are red, green and blue.
					foreach (var picker in Engine.Objects.Select(g => g.GetComponent<ColorPicker>()).Where(p => p != null).ToArray())
						picker.Pick(new Color(Number(word[1]), Number(word[2]), Number(word[3])));
					break;
				// At 60 frames a second, "wait 0.5" runs 30 frames.
				case "wait" when word.Length == 2: Engine.Run(Number(word[1])); break;
				case "show" when word.Length <= 2: Show(word.Length == 2 ? word[1] : null); break;
				// Also reached when a case's word count or target check fails; a number that won't
				// parse throws instead and ends the program.
				default: Console.WriteLine("not understood: " + line); break;
			}
		}
	}

	static float Number(string text)
	{
		// The invariant culture keeps the dot as the decimal mark whatever the locale.
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static void Show(string name)
	{
		// With no name, each object shows only its first description, which is its Transform's
		// position because every object starts with one; with a name, up to 99 are shown.
		foreach (var g in Engine.Objects.Where(o => o.activeInHierarchy && (name == null || o.name == name)))
			Console.WriteLine(g.name + " " + string.Join(" | ", g.GetComponents<Component>().Select(c => Describe(c)).Where(s => s != null).Take(name == null ? 1 : 99)));
		Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "scene {0}, time scale {1}, PlayerPrefs {2}", Engine.SceneName, Time.timeScale,
			string.Join(" ", PlayerPrefs.Values.Select(p => p.Key + "=" + p.Value))));
	}

	static string Describe(Component c)
	{
		switch (c)
		{
			case Transform t: return "at " + t.position;
			case Rigidbody r: return "velocity " + r.velocity + (r.isKinematic ? " kinematic" : "") + (r.useGravity ? " gravity" : "");
			case Animator a: return "animator " + string.Join(" ", a.Parameters.Select(p => p.Key + "=" + p.Value));
			case Text t: return "text \"" + t.text + "\"";
			case Slider s: return "slider " + s.value;
			case Renderer r: return "colour " + r.material.color + " tint " + r.material.GetColor("_TintColor");
			case AudioSource a: return a.isPlaying ? "sound playing" : "sound silent";
			case NavMeshAgent n: return string.Format("agent {0} speed {1} to {2}", n.enabled ? "on" : "off", n.speed, n.destination);
			case TouchControl t: return string.Format("drag {0} {1}", t.Drag.x, t.Drag.y);
			case ColorPicker p: return "picked " + p.CurrentColor;
			case ThirdPersonController p: return string.Format("speed {0} grounded {1} attacking {2}", p.speed, p.Grounded, ThirdPersonController.isAttacking);
			// Must stay after the specific cases: Animator, AudioSource, NavMeshAgent and the
			// scripts above are Behaviours too and would otherwise land here.
			case Behaviour b: return b.GetType().Name + (b.enabled ? " on" : " off");
			case BoxCollider b: return "box " + (b.enabled ? "on" : "off") + (b.isTrigger ? " trigger" : "");
			default: return c.GetType().Name;
		}
	}
}
