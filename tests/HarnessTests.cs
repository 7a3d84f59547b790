/*
 * Runs xUnit checks on the gunpowder harness with the engine classes under stubs. Each test starts
 * from reset static harness state, with standard error captured so failed expectations can be read
 * back. The tests call the harness's selection, expectation, input and registration methods and
 * its Update directly, then check its queue, flags, the requested level and the logged errors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class HarnessTests
{
	gunpowder harness = new gunpowder();
	StringWriter errors = new StringWriter();

	/// <summary>
	/// gunpowder keeps its queue and flags in static fields, and xUnit makes a new instance for
	/// each test, so this resets them before every test.
	/// </summary>
	public HarnessTests()
	{
		gunpowder.tests = new UnityScript.Lang.Array();
		gunpowder.unitsToMove = 0;
		gunpowder.expectationToCall = null;
		gunpowder.runningTest = false;
		gunpowder.testToRun = null;
		gunpowder.stopLoading = false;
		// Debug.LogError writes to standard error, so this lets a test read exactly what was
		// logged.
		Console.SetError(errors);
	}

	[Fact]
	public void SelectingGivesTheNamedObjectOrNull()
	{
		GameObject player = new GameObject("Player");
		Assert.Same(player, harness.G("Player").getGameObject());
		Assert.Null(harness.G("Nobody").getGameObject());
	}

	[Fact]
	public void ToHavePositionLogsOnlyAWrongPositionAndFreesTheRunner()
	{
		new GameObject("Target").transform.position = new Vector3(0, 0, 3);
		gunpowder.runningTest = true;
		harness.expect(harness.G("Target")).toHavePosition(0, 0, 3);
		Assert.Equal("", errors.ToString());
		Assert.False(gunpowder.runningTest);

		gunpowder.runningTest = true;
		// A one-unit miss on x is logged once, and the runner flag is cleared whether the position
		// matched or not.
		harness.expect(harness.G("Target")).toHavePosition(1, 0, 3);
		Assert.Equal("Expected Target to have position (1.0, 0.0, 3.0) but got (0.0, 0.0, 3.0)" + Environment.NewLine, errors.ToString());
		Assert.False(gunpowder.runningTest);
	}

	[Fact]
	public void MoveForwardFeedsVerticalInputThenRunsTheExpectationOnce()
	{
		int expectationCalls = 0;
		// As asserted below, three units come out as Vertical reads of 2, 1 and 0, then one more
		// 0, and only the read after that calls the expectation.
		harness.G().moveForward(3, new Action(() => expectationCalls++));
		Assert.Equal(0, harness.inputGetAxis("Horizontal"));
		Assert.Equal(2, harness.inputGetAxis("Vertical"));
		Assert.Equal(1, harness.inputGetAxis("Vertical"));
		Assert.Equal(0, harness.inputGetAxis("Vertical"));
		Assert.Equal(0, expectationCalls);
		Assert.Equal(0, harness.inputGetAxis("Vertical"));
		harness.inputGetAxis("Vertical");
		Assert.Equal(1, expectationCalls);
	}

	[Fact]
	public void UpdateRunsEachQueuedTestInTheFrameAfterItsReloadLastRegisteredFirst()
	{
		List<string> ran = new List<string>();
		harness.describe("outer", new Action(() =>
		{
			harness.it("first", new Action(() => ran.Add("first")));
			harness.context("inner", new Action(() => harness.it("second", new Action(() => ran.Add("second")))));
		}));
		Assert.Empty(ran);

		// No reload sets -1, so the check after Update proves that level 0 was requested.
		Application.loadedLevel = -1;
		harness.Update();
		Assert.Equal(0, Application.loadedLevel);
		Assert.Empty(ran);

		// 'late' is registered after the reload, and the next two Updates run 'second' and then
		// 'first', one per frame, without running 'late'.
		harness.it("late", new Action(() => ran.Add("late")));
		harness.Update();
		Assert.Equal(new[] { "second" }, ran);
		harness.Update();
		Assert.Equal(new[] { "second", "first" }, ran);
		Assert.False(gunpowder.runningTest);
	}

	[Fact]
	public void TheSpecScenePlaysBothSpecTestsWithoutError()
	{
		// The ten frames of Program.Play must empty the queue without logging any error.
		Program.Play();
		Assert.Equal(0, gunpowder.tests.length);
		Assert.False(gunpowder.runningTest);
		Assert.Equal("", errors.ToString());
	}
}
