// Stand-in for Unity Test Tools' IntegrationTest, which an in-scene integration test reports to.
// A failed Assert throws, as the tool stops the test there; Pass and Fail only mark the end.
using UnityEngine;

public static class IntegrationTest
{
	public static void Assert(bool condition)
	{
		if (!condition)
			throw new System.Exception("IntegrationTest.Assert failed");
	}

	public static void Pass(GameObject go)
	{
	}

	public static void Fail(GameObject go)
	{
	}
}
