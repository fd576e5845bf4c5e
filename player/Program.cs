// The start: builds the configurator scene, or the buttons scene (first argument `buttons`), reads
// commands on standard input and runs the scene's frames (see README.md).
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Stage.Build(args.Length > 0 && args[0] == "buttons");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Trim().Split(' ', 2);
			string arg = words.Length > 1 ? words[1].Trim() : string.Empty;
			switch (words[0])
			{
				case "frames":
					Stage.Frames(int.Parse(arg));
					break;
				case "click":
					if (!Stage.Click(arg)) Console.WriteLine(arg + ": no active button with an enabled collider");
					break;
				case "mouse":
					string[] xy = arg.Split(' ');
					Stage.Mouse(float.Parse(xy[0], CultureInfo.InvariantCulture), float.Parse(xy[1], CultureInfo.InvariantCulture));
					break;
				case "key":
					Stage.Key(arg);
					break;
				case "screen":
					Console.Write(Stage.Drawn());
					break;
				case "show":
					Console.WriteLine(Stage.Show(arg));
					break;
				case "quit":
					return;
				case "":
					break;
				default:
					Console.WriteLine("commands: frames N, click NAME, mouse X Y, key K, screen, show NAME, quit");
					break;
			}
		}
	}
}
