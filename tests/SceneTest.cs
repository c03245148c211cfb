using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene and defaults, and reads what the scene printed.
/// </summary>
public abstract class SceneTest {
	readonly StringWriter output = new StringWriter ();

	protected SceneTest () {
		PlayerLoop.UnloadScene ();
		AdsManager.Instance = null;
		GlobalVariables.i_CurrentTrainSelected = 0;
		GlobalVariables.isSinglePlayerMode = true;
		foreach (string key in new [] { "totalCoins", "totalCoinsLDB", "IsRateDone" })
			PlayerPrefs.SetInt (key, 0);
		Console.SetOut (output);
	}

	/// <summary>The lines printed since the last call.</summary>
	protected string[] Printed () {
		string[] lines = output.ToString ().Split (Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
		output.GetStringBuilder ().Clear ();
		return lines;
	}
}
