/*
 * Saves and loads through config, which writes into Application.persistentDataPath. The
 * assembly-wide switch runs the test classes one after another, because they all share those save
 * files.
 */
using System.IO;
using LaarafAmine;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SaveFileTests : GameTest
{
	/// <summary>
	/// Inserts the values at the front of int_data in the given order, then writes them with save.
	/// </summary>
	static void Save(config game, params int[] values)
	{
		for (int i = 0; i < values.Length; i++)
			game.data.int_data.Insert(i, values[i]);
		game.save();
	}

	[Fact]
	public void LoadGivesTheNewestOfTwoSaves()
	{
		var game = new config();
		Save(game, 1, 0, 5);
		Save(game, 0, 1, 7);

		var later = new config();
		Assert.True(later.load());
		// The second save's values must come back whole.
		Assert.Equal(new[] { 0, 1, 7 }, later.GetData.int_data);
	}

	[Fact]
	public void DeleteLeavesNoSaveToLoad()
	{
		var game = new config();
		Save(game, 3);
		game.Delete();

		Assert.Empty(Directory.GetFiles(Application.persistentDataPath));
		Assert.False(game.load());
		Assert.Empty(game.GetData.int_data);
	}
}
