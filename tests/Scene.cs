using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in and the scripts keep their state in statics: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test builds the player's scene that its job runs in afresh and drives it as the player does.</summary>
public abstract class Scene
{
	protected Scene(bool buttons = false)
	{
		Stage.Build(buttons);
		Engine.echo = null;
	}

	/// <summary>Runs frames until the catalogue is in and the configurator's UI has started.</summary>
	protected static void Started()
	{
		Stage.Frames(4);
		Assert.True(Stage.Obj("UI").GetComponent<Main_UI>().enabled);
	}

	/// <summary>Clicks at the middle of the first drawn record of that kind whose text is the one given.</summary>
	protected static void ClickDrawn(string kind, string text)
	{
		GUIRecord r = GUI.drawn.First(d => d.kind == kind && d.text == text);
		Stage.Mouse(r.rect.x + r.rect.width / 2, r.rect.y + r.rect.height / 2);
	}

	/// <summary>Clicks the bar's tab of that name.</summary>
	protected static void Tab(string name)
	{
		GUIRecord bar = GUI.drawn.First(d => d.kind == "Toolbar");
		string[] tabs = bar.text.Substring(0, bar.text.LastIndexOf(" [")).Split(" | ");
		float w = bar.rect.width / tabs.Length;
		Stage.Mouse(bar.rect.x + w * System.Array.IndexOf(tabs, name) + w / 2, bar.rect.y + bar.rect.height / 2);
	}

	/// <summary>Clicks where an object shows on the main camera's screen.</summary>
	protected static void ClickOnCar(string name)
	{
		Vector2 p = Stage.OnScreen(name);
		Stage.Mouse(p.x, p.y);
	}

	/// <summary>No script threw.</summary>
	protected static void NoErrors()
	{
		Assert.DoesNotContain(Engine.log, l => l.StartsWith("Exception") || l.StartsWith("Error"));
	}
}
