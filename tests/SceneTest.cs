using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in is static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty engine and reads the lines that the scripts and stand-ins log.
/// </summary>
public abstract class SceneTest {

	StringWriter log = new StringWriter();

	protected SceneTest() {
		Engine.Reset();
		Console.SetOut(log);
	}

	protected string[] Lines() {
		return log.ToString().Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries);
	}
}
