/*
 * Keeps the player's progress and settings in static fields that other scripts read and write, and
 * stores them in a binary file in the app's persistent data folder. Save copies the statics into a
 * PlayerData record and writes it. It runs when the application quits and can also be called
 * directly. Load reverses the copy, limits which types the file may create, and then tells the
 * main camera to set up sound. When no file exists nothing is loaded, so the field initializers
 * act as first-run defaults.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using UnityEngine;
using System.IO;

public class GameControl : MonoBehaviour 
{
	/// <summary>
	/// Mirrors the static fields one for one, and Save and Load copy every field across, so a field
	/// added here must also be copied in both methods.
	/// </summary>
	[System.Serializable]
	class PlayerData
	{
		public float highScore;
		public int level;
		public string selectedCharacter;
		public int selectedCharacterNum;
		public ArrayList characterList;
		public int spentCoins;
		public bool enableSound;
		public bool completedObjective1;
		public bool completedObjective2;
		public bool completedObjective3;
		public float remainingObjective1;
		public float remainingObjective2;
		public float remainingObjective3;
	}

	/// <summary>
	/// Limits deserialization to the save record and the types its fields hold, so any other type
	/// name in the file makes Load throw.
	/// </summary>
	sealed class PlayerDataBinder : SerializationBinder
	{
		/// <summary>
		/// object[] is included because an ArrayList keeps its items in an object array.
		/// </summary>
		static readonly HashSet<string> allowedTypes = new HashSet<string>()
		{
			typeof(PlayerData).FullName,
			typeof(ArrayList).FullName,
			typeof(string).FullName,
			typeof(object[]).FullName
		};

		/// <summary>
		/// Matches on the full type name only, ignoring assemblyName, and then resolves the name
		/// and assembly together with Type.GetType.
		/// </summary>
		public override Type BindToType(string assemblyName, string typeName)
		{
			if (!allowedTypes.Contains(typeName))
			{
				throw new SerializationException("Unexpected type in save data: " + typeName);
			}
			return Type.GetType(string.Format("{0}, {1}", typeName, assemblyName));
		}
	}

	public static float highScore = 0.0f;
	public static int level = 1;
	public static string selectedCharacter = "Aj";
	public static int selectedCharacterNum = 0;
	/// <summary>
	/// On first run the list of characters holds only the default character, matching
	/// selectedCharacter.
	/// </summary>
	public static ArrayList characterList = new ArrayList() {"Aj"};
	public static int spentCoins = 0;
	public static bool enableSound = true;
	public static string PlayerFacebookName;

	public static bool completedObjective1 = false;
	public static bool completedObjective2 = false;
	public static bool completedObjective3 = false;

	public static float remainingObjective1 = 500f;
	public static float remainingObjective2 = 0f;
	public static float remainingObjective3 = 2f;

	public static bool loadedAd = false;
	public static bool canShowAd = true;

	/// <summary>
	/// Saving on quit keeps progress without each scene having to call Save.
	/// </summary>
	void OnApplicationQuit()
	{
		Save();
	}

	public static void Save()
	{
		BinaryFormatter binaryFormatter = new BinaryFormatter();
		// File.Create truncates an existing save, so each call replaces the whole file.
		FileStream fileStream = File.Create(Application.persistentDataPath + "/summary.dat");
		PlayerData data = new PlayerData();
		data.highScore = highScore;
		data.level = level;
		data.selectedCharacter = selectedCharacter;
		data.selectedCharacterNum = selectedCharacterNum;
		// Stores a reference to the live list, and serialization writes whatever items it holds at
		// that moment.
		data.characterList = characterList;
		data.spentCoins = spentCoins;
		data.enableSound = enableSound;
		data.completedObjective1 = completedObjective1;
		data.completedObjective2 = completedObjective2;
		data.completedObjective3 = completedObjective3;
		data.remainingObjective1 = remainingObjective1;
		data.remainingObjective2 = remainingObjective2;
		data.remainingObjective3 = remainingObjective3;
		binaryFormatter.Serialize (fileStream, data);
		fileStream.Close ();
	}

	public static void Load()
	{
		// Without a save file every static keeps its current value and no sound setup message is
		// sent.
		if (File.Exists (Application.persistentDataPath + "/summary.dat")) 
		{
			BinaryFormatter binaryFormatter = new BinaryFormatter();
			// The binder must be set before Deserialize so that types outside the allowed set are
			// rejected while reading.
			binaryFormatter.Binder = new PlayerDataBinder();
			FileStream fileStream = File.Open (Application.persistentDataPath + "/summary.dat", FileMode.Open);
			PlayerData data;
			// The finally block closes the file even if the binder or a corrupt file throws. The
			// exception still propagates before any static is assigned.
			try
			{
				data = (PlayerData)binaryFormatter.Deserialize (fileStream);
			}
			finally
			{
				fileStream.Close ();
			}
			highScore = data.highScore;
			level = data.level;
			selectedCharacter = data.selectedCharacter;
			selectedCharacterNum = data.selectedCharacterNum;
			// The loaded list object replaces the default list entirely.
			characterList = data.characterList;
			spentCoins = data.spentCoins;
			enableSound = data.enableSound;
			completedObjective1 = data.completedObjective1;
			completedObjective2 = data.completedObjective2;
			completedObjective3 = data.completedObjective3;
			remainingObjective1 = data.remainingObjective1;
			remainingObjective2 = data.remainingObjective2;
			remainingObjective3 = data.remainingObjective3;
			// Sent after enableSound is restored, so the camera's sound setup sees the saved
			// value. Camera.main is the camera tagged MainCamera.
			Camera.main.SendMessage("SetupSoundOnStart");
		}
	}
}
