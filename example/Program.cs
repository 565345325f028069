// The start: plays the engine's part. It builds the four levels, loads "menu", then reads the
// commands tap, key, send, wait and show from standard input until its end or Quit.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

static public class Program
{
	static public void Main (string[] args)
	{
		if (args.Length == 2) {
			Screen.width = int.Parse(args[0]);
			Screen.height = int.Parse(args[1]);
		}
		Levels.Register();
		Engine.Load("menu");
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null) Run(line);
	}

	static string Path (GameObject o)
	{
		return o.transform.parent == null ? o.name : Path(o.transform.parent.gameObject) + "/" + o.name;
	}

	// One command; each but wait is followed by one frame, unless it is refused.
	static public void Run (string line)
	{
		string[] w = line.Trim().Split(' ', 2);
		string arg = w.Length > 1 ? w[1] : "";
		Action input = null;
		switch (w[0]) {
		case "tap":
			GameObject go = GameObject.Find(arg);
			BoxCollider c = go == null ? null : go.GetComponent<BoxCollider>();
			if (c == null || !c.enabled) { Engine.Print("nothing to tap at " + arg); return; }
			input = () => { go.SendMessage("OnPress", true); go.SendMessage("OnPress", false); go.SendMessage("OnClick"); };
			break;
		case "key":
			Engine.keys.Add(arg);
			break;
		case "send":
			string[] m = arg.Split(' ', 2);
			GameObject to = m.Length > 1 ? GameObject.Find(m[1]) : null;
			if (to == null) { Engine.Print("no object at " + (m.Length > 1 ? m[1] : "")); return; }
			input = () => to.SendMessage(m[0]);
			break;
		case "wait":
			float s;
			if (!float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out s) || s < 0) { Engine.Print("bad number: " + arg); return; }
			for (int i = 0; i < Math.Round(s / Engine.frame) && !Engine.quit; i++) Engine.Frame();
			return;
		case "show":
			GameObject one = arg == "" ? null : GameObject.Find(arg);
			if (arg != "" && one == null) { Engine.Print("no object at " + arg); return; }
			foreach (GameObject o in Engine.objects.Where(o => o == one || one == null && o.activeInHierarchy))
				Engine.Print(Path(o) + ": " + string.Join("; ", o.components.Select(k => k.State()).Where(k => k != null)));
			break;
		default:
			Engine.Print("unknown command: " + line);
			return;
		}
		Engine.Frame(input);
	}
}
