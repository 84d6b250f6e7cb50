// Starts Space Ball Rush at scene 0 and reads one command a line from standard input (see README.md).
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Game.Start(args.Contains("--mobile"));
		string line;
		while ((line = Console.ReadLine()) != null && Game.Run(line)) {
		}
		if (Engine.quit) {
			Console.WriteLine("quit");
		}
	}
}
