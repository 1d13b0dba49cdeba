using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the start program's scene and loop for a test, in a fresh or the same save folder.</summary>
public static class Play
{
	public static StringWriter output;

	public static Player Fresh(string lang = "en_US.UTF-8")
	{
		string folder = Path.Combine(Path.GetTempPath(), "big2-test-" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(folder);
		Application.persistentDataPath = folder;
		return Restart(lang);
	}

	/// <summary>A later launch: a new scene over the same save folder.</summary>
	public static Player Restart(string lang = "en_US.UTF-8")
	{
		Environment.SetEnvironmentVariable("LANG", lang);
		output = new StringWriter();
		return Program.Start(output);
	}

	public static T Get<T>(Player player, string path)
	{
		Transform t = player.Find(path);
		Assert.True(t != null, "nothing at " + path);
		return t.GetComponent<T>();
	}

	public static string Screen(Player player, string path = null)
	{
		output.GetStringBuilder().Clear();
		player.Show(path);
		return output.ToString();
	}
}
