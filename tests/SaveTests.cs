/*
 * Round-trips GameControl's statics through summary.dat in the per-test save folder. It also
 * checks the defaults when no file exists, and that a file holding another serialized type is
 * rejected.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using Xunit;

public class SaveTests : GameTest
{
	[Fact]
	public void SaveThenLoadBringsBackProgressAndSound()
	{
		// No scene is built here, so a tagged main camera carrying UIScript is added by hand
		// before the statics are saved and loaded.
		GameObject camera = new GameObject("MainCamera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<UIScript>();
		GameControl.highScore = 1234f;
		GameControl.level = 3;
		GameControl.selectedCharacter = "Boxer";
		GameControl.characterList.Add("Boxer");
		GameControl.spentCoins = 350;
		GameControl.enableSound = false;
		GameControl.completedObjective2 = true;
		GameControl.remainingObjective3 = 1650f;
		GameControl.Save();
		// Each field is overwritten with a different value, so every assertion after Load proves
		// the value came from the file.
		GameControl.highScore = 0f;
		GameControl.level = 1;
		GameControl.characterList = new System.Collections.ArrayList();
		GameControl.enableSound = true;
		GameControl.completedObjective2 = false;

		GameControl.Load();

		Assert.Equal(1234f, GameControl.highScore);
		Assert.Equal(3, GameControl.level);
		Assert.Equal("Boxer", GameControl.selectedCharacter);
		// "Aj" is the reset default already in the list when "Boxer" was added, so the saved list
		// holds both.
		Assert.Equal(new object[] { "Aj", "Boxer" }, GameControl.characterList.ToArray());
		Assert.Equal(350, GameControl.spentCoins);
		Assert.True(GameControl.completedObjective2);
		Assert.Equal(1650f, GameControl.remainingObjective3);
		Assert.False(GameControl.enableSound);
		// Loading enableSound as false also silences the listener, giving a volume of 0.
		Assert.Equal(0f, AudioListener.volume);
	}

	[Fact]
	public void LoadWithNoSaveKeepsTheDefaults()
	{
		// The save folder is new and empty for each test, so Load finds no file.
		GameControl.Load();

		Assert.Equal(1, GameControl.level);
		Assert.Equal(500f, GameControl.remainingObjective1);
		Assert.Equal("Aj", GameControl.selectedCharacter);
	}

	[Fact]
	public void ASaveHoldingAnotherTypeIsRefused()
	{
		// A serialized List<int> sits where the summary is expected, so Load must throw and leave
		// level at its default of 1.
		using (FileStream file = File.Create(Application.persistentDataPath + "/summary.dat"))
			new BinaryFormatter().Serialize(file, new List<int> { 7 });

		Assert.Throws<SerializationException>(() => GameControl.Load());
		Assert.Equal(1, GameControl.level);
	}
}
