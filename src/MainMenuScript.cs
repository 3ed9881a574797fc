/*
 * Runs the main menu and the switch into play. StartGame hides the menu, removes the house, turns
 * on player control and the game UI, and tells the spawner and the character to begin. It then
 * deactivates this object. Setting the static playOnStart makes the next Update start the game
 * without pressing a button. Power-up counts are read from store balances and sent to the UI
 * through the main camera.
 */
using UnityEngine;
using UnityStandardAssets.Characters.ThirdPerson;
using UnityStandardAssets.Effects;
using UnityEngine.UI;
using Soomla.Store;

public class MainMenuScript : MonoBehaviour 
{
	public GameObject mainCamera;
	public GameObject menuCanvas;
	public GameObject uiCanvas;
	public GameObject character;
	public GameObject house;
	public GameObject footpath;
	public GameObject boxColider;
	public AudioSource themeSound;
	public GameObject spawner;
	public GameObject scoreCanvas;
	public Text highScore;

	public static bool playOnStart;

	public static int initAddValue = 1;

	public Text xText;

	void Start () 
	{
		highScore.text = GameControl.highScore.ToString();
	}
	
	void Update () 
	{
		// The flag is cleared after StartGame returns. Deactivating this object inside StartGame
		// does not stop the current Update, so the reset still runs.
		if(playOnStart){
			StartGame();
			playOnStart = false;
		}
		if (Input.GetKeyDown(KeyCode.Escape))
			Application.Quit();
	}

	public void StartGame()
	{
		menuCanvas.SetActive(false);
		character.transform.rotation = Quaternion.identity;
		Destroy(house);
		character.GetComponent<ThirdPersonUserControl>().enabled = true;
		UIScript.addValue = initAddValue;
		uiCanvas.SetActive(true);
		themeSound.volume = 1f;
		// LateCall destroys the footpath and activates the box collider three seconds from now.
		Invoke("LateCall", 3f);
		NativeXCore.fetchAd("Save Me Free");
		spawner.SendMessage("InitialPreSpawn");
		spawner.SendMessage("ChangeScene");
		character.SendMessage("SetupIntialSpeed");
		character.SendMessage("InitialDinoShow");
		this.gameObject.SetActive(false);
		// When the permanent multiplier is owned, shows the X Power icon with the current
		// multiplier, e.g. "1X" for the default initAddValue of 1.
		if(PlayerScript.permanetX)
		{
			uiCanvas.gameObject.transform.FindChild ("X Power").gameObject.SetActive (true);
			xText.text = UIScript.addValue.ToString() + "X";
		}
		SetupPowerCount();
	}

	private void SetupPowerCount()
	{
		// Balances are looked up by store item ID, and the camera then updates the power-up
		// display from these statics.
		UIScript.magnetCount = StoreInventory.GetItemBalance ("magnet_power");
		UIScript.missileCount = StoreInventory.GetItemBalance ("missile_power");
		UIScript.milkCount = StoreInventory.GetItemBalance ("milk_power");
		UIScript.xCount = StoreInventory.GetItemBalance ("x_power");
		Camera.main.SendMessage ("SetupPowerCountUI");
	}

	private void LateCall()
	{
		Destroy(footpath);
		boxColider.SetActive(true);
	}
}
