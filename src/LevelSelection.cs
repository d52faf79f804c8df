/*
 * Runs the level-select screen. On start it makes sure PlayerPrefs records at least one unlocked
 * level, then enables that many level buttons in order. A level button stores the chosen level's
 * number and name in PlayerPrefs and shows the loading image. After two seconds it loads that
 * scene or the vehicle selection scene. Escape or the back button returns to the main scene after
 * the same delay.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class LevelSelection : MonoBehaviour 
{
	public Transform loading;				// Loading Image.
	public Transform levels;				// All Levels.

	private int unlockLevelNum;				// Unlocking Level.
	private int selectedLevel = 1;			// Selected Level.
	private string lvlName;					// Level Name.

	// Use this for initialization.
	void Start () 
	{
		// Analytics.
		GoogleAnalytics.instance.LogScreen ("LevelSelection");		

		// A stored 0, which is also what a missing key reads as, is raised to 1, so the first
		// level is always playable.
		if(PlayerPrefs.GetInt("UnlockedLevel") == 0)
		{
			PlayerPrefs.SetInt("UnlockedLevel",1);
			
			unlockLevelNum = PlayerPrefs.GetInt("UnlockedLevel");
		}
		
		else
		{
			unlockLevelNum = PlayerPrefs.GetInt("UnlockedLevel");
		}


		// Buttons are enabled by child index, so an UnlockedLevel of 3 enables children 0 to 2,
		// and the children must be ordered by level.
		for(int i = 0; i < PlayerPrefs.GetInt("UnlockedLevel"); i ++)
		{
			levels.GetChild(i).GetComponent<Button>().interactable = true;
		}
	}
	
	// Update is called once per frame.
	void Update () 
	{
		if(Input.GetKeyDown(KeyCode.Escape))
		{
			BackButton();
		}
	}

	// Back button press.
	public void BackButton()
	{
		loading.gameObject.SetActive (true);
		StartCoroutine(LoadMain());
	}

	// Coroutine: LoadMain.
	IEnumerator LoadMain()
	{
		yield return new WaitForSeconds(2f);

		Application.LoadLevel ("Main");
	}

	// Select Level Button.
	public void LevelClick(string lvl)
	{
		if(lvl == "Level1")
		{
			PlayerPrefs.SetInt("CurentLevels",1);
		}

		else if(lvl == "Level2")
		{
			PlayerPrefs.SetInt("CurentLevels",2);
		}

		else if(lvl == "Level3")
		{
			PlayerPrefs.SetInt("CurentLevels",3);
		}

		else if(lvl == "Level4")
		{
			PlayerPrefs.SetInt("CurentLevels",4);
		}

		else if(lvl == "Level5")
		{
			PlayerPrefs.SetInt("CurentLevels",5);
		}

		else if(lvl == "Level6")
		{
			PlayerPrefs.SetInt("CurentLevels",6);
		}

		else if(lvl == "Level7")
		{
			PlayerPrefs.SetInt("CurentLevels",7);
		}

		else if(lvl == "Level8")
		{
			PlayerPrefs.SetInt("CurentLevels",8);
		}

		else if(lvl == "Level9")
		{
			PlayerPrefs.SetInt("CurentLevels",9);
		}

		else if(lvl == "Level10")
		{
			PlayerPrefs.SetInt("CurentLevels",10);
		}

		// The name is kept in a field because LoadLevel reads it after the delay. An unmatched
		// name is still stored but leaves CurentLevels unchanged.
		lvlName = lvl;
		PlayerPrefs.SetString("loadLevel",lvl);
		loading.gameObject.SetActive (true);
		StartCoroutine(LoadLevel());
	}

	// Coroutine: LoadLevel.
	IEnumerator LoadLevel()
	{
		yield return new WaitForSeconds(2f);

		// Levels 2, 5 and 8 skip vehicle selection.
		if(lvlName == "Level2" || lvlName == "Level5" || lvlName == "Level8")
		{
			Application.LoadLevel (lvlName);
		}
		else
		{
			Application.LoadLevel("VehicleSelection");
		}

	}
}
