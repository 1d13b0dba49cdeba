// The start program's command reader: turns typed commands into taps, clicks and simulated time, and prints
// the screen as text. Unity's part only; no game logic.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using UnityEngine;

public class Player
{
	readonly TextWriter output;
	/// <summary>
	/// Scene roots in load order. Find and the whole-scene Show search them in this order, and null
	/// entries are skipped.
	/// </summary>
	readonly List<GameObject> roots;

	public Player(List<GameObject> sceneRoots, TextWriter writer)
	{
		roots = sceneRoots;
		output = writer;
	}

	/// <summary>Advances simulated time frame by frame.</summary>
	public void Wait(float seconds)
	{
		// Rounds to whole frames and always runs at least one. With a step of 0.02, 0.1 s gives 5
		// frames, while 0.001 s or a negative time still gives 1.
		int frames = Math.Max(1, (int)Math.Round(seconds / EngineLoop.step));
		for (int i = 0; i < frames; i++) EngineLoop.Step();
	}

	/// <summary>Runs one typed command; false on quit.</summary>
	public bool Run(string line)
	{
		// Echoes every line, even a blank one, before the command runs.
		output.WriteLine("> " + line);
		string[] words = line.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return true;
		switch (words[0])
		{
			case "quit":
				return false;
			case "wait":
				// Invariant culture makes "0.5" parse the same in any locale. A missing, extra or
				// unreadable argument only prints the usage.
				if (words.Length == 2 && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float seconds)) Wait(seconds);
				else output.WriteLine("usage: wait SECONDS");
				break;
			case "show":
				Show(words.Length > 1 ? words[1] : null);
				break;
			case "tap":
			case "click":
			case "drag":
				List<Vector3> points = Points(words);
				if (points == null) break;
				// A click is one frame with mouse-up set and no touches. Its X Y or single-path
				// form always yields exactly one point.
				if (words[0] == "click") Frame(null, true, points[0]);
				else
				{
					// Tap and drag send Began, then one Moved per later point, then Ended at the
					// last point, one frame each. A tap is two frames at one point, and "drag A B
					// C" is four: Began A, Moved B, Moved C, Ended C.
					Frame(new[] { new Touch { phase = TouchPhase.Began, position = points[0] } }, false, points[0]);
					for (int i = 1; i < points.Count; i++)
						Frame(new[] { new Touch { phase = TouchPhase.Moved, position = points[i] } }, false, points[i]);
					Frame(new[] { new Touch { phase = TouchPhase.Ended, position = points[points.Count - 1] } }, false, points[points.Count - 1]);
				}
				break;
			default:
				output.WriteLine("unknown command: " + words[0] + " (tap, drag, click, wait, show, quit)");
				break;
		}
		return true;
	}

	/// <summary>
	/// Input lasts for one engine step only. After it, touches and mouse-up are cleared and the
	/// mouse position is kept, so the next frame does not see the same press again.
	/// </summary>
	void Frame(Touch[] touches, bool mouseUp, Vector3 mouse)
	{
		Input.SetFrame(touches, mouseUp, mouse);
		EngineLoop.Step();
		Input.SetFrame(null, false, mouse);
	}

	/// <summary>Screen points of the command's targets: "X Y", or paths whose collider centre is taken.</summary>
	List<Vector3> Points(string[] words)
	{
		List<Vector3> points = new List<Vector3>();
		// The X Y form applies only to tap and click with two numbers; drag always takes paths.
		// "tap 3 x" fails the parse, then fails the path count below, and prints the usage.
		if (words.Length == 3 && words[0] != "drag" && float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
			&& float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
		{
			points.Add(new Vector3(x, y, 0));
			return points;
		}
		if (words.Length < 2 || (words[0] != "drag" && words.Length != 2))
		{
			output.WriteLine("usage: " + words[0] + (words[0] == "drag" ? " PATH PATH..." : " PATH | " + words[0] + " X Y"));
			return null;
		}
		for (int i = 1; i < words.Length; i++)
		{
			Transform target = Find(words[i]);
			// One unresolved path cancels the whole command before any input is sent.
			if (target == null) { output.WriteLine("nothing at " + words[i]); return null; }
			BoxCollider box = target.GetComponent<BoxCollider>();
			// The collider's centre offset is scaled by the world scale but not rotated. Position
			// (1,2,0), scale 0.5 and centre (0,0.4,0) give (1,2.2,0). Without a BoxCollider, the
			// object's own position is used.
			Vector3 centre = box == null ? target.position : target.position + Vector3.Scale(target.lossyScale, box.center);
			points.Add(Camera.main.WorldToScreenPoint(centre));
		}
		return points;
	}

	/// <summary>A scene path: names separated by '/', "Name[i]" for the i-th child of that name (from 0).</summary>
	public Transform Find(string path)
	{
		Transform current = null;
		foreach (string part in path.Split('/'))
		{
			string name = part;
			int index = 0, open = part.IndexOf('[');
			// A bracket counts only after at least one name character and with "]" at the end, so
			// "Card[2]" means name Card, index 2. A non-number inside the brackets returns null.
			if (open > 0 && part.EndsWith("]"))
			{
				name = part.Substring(0, open);
				if (!int.TryParse(part.Substring(open + 1, part.Length - open - 2), out index)) return null;
			}
			IEnumerable<Transform> candidates = current == null ? RootTransforms() : Children(current);
			Transform found = null;
			foreach (Transform t in candidates)
				if (t.name == name && index-- == 0) { found = t; break; }
			if (found == null) return null;
			current = found;
		}
		return current;
	}

	IEnumerable<Transform> RootTransforms()
	{
		foreach (GameObject root in roots) if (root != null) yield return root.transform;
	}

	static IEnumerable<Transform> Children(Transform t)
	{
		foreach (Transform child in t) yield return child;
	}

	/// <summary>Each active object under path (or the whole scene): its path, text, sprite name and colour where not white,
	/// and a picture's size with its centre pixel's colour where not white.</summary>
	public void Show(string path)
	{
		if (path != null)
		{
			Transform start = Find(path);
			if (start == null) { output.WriteLine("nothing at " + path); return; }
			if (start.gameObject.activeInHierarchy) Show(start, path);
			return;
		}
		foreach (Transform root in RootTransforms()) if (root.gameObject.activeSelf) Show(root, NameIn(root, RootTransforms()));
	}

	void Show(Transform t, string path)
	{
		StringBuilder line = new StringBuilder(path);
		TextMesh text = t.GetComponent<TextMesh>();
		if (text != null && !string.IsNullOrEmpty(text.text)) line.Append("  \"" + text.text.Replace("\n", "\\n") + "\"");
		tk2dBaseSprite sprite = t.GetComponent<tk2dBaseSprite>();
		if (sprite != null && sprite.CurrentSprite != null && sprite.CurrentSprite.name != "") line.Append("  sprite=" + sprite.CurrentSprite.name);
		SpriteRenderer renderer = t.GetComponent<SpriteRenderer>();
		if (renderer != null && renderer.sprite != null)
		{
			Texture2D image = renderer.sprite.texture;
			line.Append("  image=" + image.width + "x" + image.height);
			// GetPixels runs row by row from the bottom, so the centre is row height/2, column
			// width/2. A 4x2 image reads element 1*4+2 = 6.
			Color centre = image.GetPixels()[image.height / 2 * image.width + image.width / 2];
			if (centre != Color.white) line.Append("  centre=" + centre);
		}
		Color? colour = sprite != null ? sprite.color : text != null ? text.color : (Color?)null;
		if (colour.HasValue && colour.Value != Color.white) line.Append("  colour=" + colour.Value);
		// Clones and children of PlayerCards also print their local x to at most two decimals: 1.5
		// prints as "1.5" and 1.234 as "1.23".
		if (t.name.Contains("(Clone)") || (t.parent != null && t.parent.name == "PlayerCards")) line.Append("  x=" + t.localPosition.x.ToString("0.##", CultureInfo.InvariantCulture));
		output.WriteLine(line.ToString());
		foreach (Transform child in t)
			if (child.gameObject.activeSelf) Show(child, path + "/" + NameIn(child, Children(t)));
	}

	/// <summary>
	/// Gives an object's index among same-named siblings, with a suffix only when the name repeats.
	/// The third of three "Card" children is "Card[2]", and a lone one stays "Card".
	/// </summary>
	static string NameIn(Transform t, IEnumerable<Transform> siblings)
	{
		int index = 0, count = 0;
		foreach (Transform s in siblings)
		{
			if (s.name != t.name) continue;
			if (s == t) index = count;
			count++;
		}
		return count > 1 ? t.name + "[" + index + "]" : t.name;
	}
}
