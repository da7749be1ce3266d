using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Drives the scenes as the start in example/ does: saved values in memory, the host's commands,
/// and no script exception along the way.
/// </summary>
public abstract class play : IDisposable {
	protected List<string> printed = new List<string> ();

	protected play () {
		host.prefs (null);
		host.print = printed.Add;
		host.exceptions = 0;
		host.quit = false;
		Time.timeScale = 1f;
		scenes.register ();
	}

	public void Dispose () {
		Assert.Equal (0, host.exceptions);
	}

	protected void run (params string[] lines) {
		foreach (string line in lines)
			program.run (line);
	}

	protected GameObject find (string name) {
		return program.find (name);
	}

	protected T get<T> (string name) {
		return find (name).GetComponent<T> ();
	}

	protected bool shown (string name) {
		return find (name).activeInHierarchy;
	}

	protected string text (string name) {
		return get<UnityEngine.UI.Text> (name).text;
	}
}
