/*
 * Finishes a level when an object tagged "car" enters this trigger. Two seconds later it marks the
 * level passed, raises the saved unlock count, awards coins and turns off the main camera's
 * scripts and listener.
 */
using UnityEngine;

public class LevelPass : MonoBehaviour
{
  GameObject car;
  bool islock = false;
	// Use this for initialization
	void Start () {
    GameUtility.IsGameOver = false;	
    GameUtility.level_coins = 0;
	}

  void OnTriggerEnter(Collider other)
  {
    if (other.gameObject.tag == "car")
    { 
      if (!GameUtility.IsGameOver && !islock)
      {
        car = other.gameObject;
        Invoke("loadLevelCompleteScene", 2f);
        // Setting islock and deactivating this trigger stop a second car contact from scheduling
        // completion again.
        islock = true;
        this.gameObject.SetActive(false);
      }
    }
  }

  private void loadLevelCompleteScene()
  {
    GameUtility.IsLevelPassed = true;
    GameUtility.IsGameOver = true;
    int totalLevels = PlayerPrefs.GetInt("levels unlocked", 0);
    // Scene index minus 3 gives the level number, so only the newest unlocked level raises the
    // count; e.g. scene 4 with 1 saved stores 2.
    if (Application.loadedLevel - 3 == totalLevels)
    {
      if (totalLevels > 3)
        totalLevels = 3;
      totalLevels++;
      PlayerPrefs.SetInt("levels unlocked", totalLevels);
    }
    GameUtility.level_coins += 300;
    // With no saved balance, coins start from 3000.
    int totalCoins = PlayerPrefs.GetInt("usercoins", 3000);
    totalCoins += GameUtility.level_coins;
    PlayerPrefs.SetInt("usercoins", totalCoins); 
    GameObject.FindGameObjectWithTag("MainCamera").GetComponent<MonoBehaviour>().enabled = false;
    GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioListener>().enabled = false;
    Destroy(car.transform.parent.gameObject,1.5f);
    PlayerPrefs.Save();
  }
}
