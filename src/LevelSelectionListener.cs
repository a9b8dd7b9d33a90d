/*
 * Drives the level-select screen. On start, it reads the saved unlock count and hides that many
 * lock objects. Each click handler shows the loading sprite, then loads a fixed scene: levels 1 to
 * 10 load scenes 3 to 12, and back loads scene 1.
 */
using UnityEngine;

public class LevelSelectionListener : MonoBehaviour
{
  public GameObject loadingSprt;
  public GameObject[] levelLocks;
  int total_level_unlocked;
  // Use this for initialization
  void Start()
  {
    total_level_unlocked = PlayerPrefs.GetInt("levels unlocked", 0);
    Debug.Log("&&***** levels" + total_level_unlocked);
    // Counts of 0, or 5 and above, hide no locks at all, so levelLocks needs at least as many
    // entries as the largest count from 1 to 4.
    if(total_level_unlocked > 0 && total_level_unlocked < 5)
    {
      unLockLevels();
    }
  }

  void unLockLevels()
  {
    // Locks are hidden from index 0 upward, so levelLocks must be ordered by level.
    for(int i = 0; i < total_level_unlocked; i++)
    {
      levelLocks[i].SetActive(false);
    }
  }

  void clickLevel1()
  {
    loadingSprt.SetActive(true);
    Debug.Log("***l1***");
    Application.LoadLevel(3);
  }

  void clickLevel2()
  {
    Debug.Log("***l2***");
    loadingSprt.SetActive(true);
    Application.LoadLevel(4);
  }

  void clickLevel3()
  {
    Debug.Log("***l3***");
    loadingSprt.SetActive(true);
    Application.LoadLevel(5);
  }

  void clickLevel4()
  {
    Debug.Log("***l4***");
    loadingSprt.SetActive(true);
    Application.LoadLevel(6);
  }

  void clickLevel5()
  {
    Debug.Log("***l5***");
    loadingSprt.SetActive(true);
    Application.LoadLevel(7);
  }

  void clickLevel6()
  {
    Debug.Log("***l6***");
    loadingSprt.SetActive(true);
    Application.LoadLevel(8);
  }

  void clickLevel7()
  {
    Debug.Log("***l7***");
    loadingSprt.SetActive(true);
    Application.LoadLevel(9);
  }

  void clickLevel8()
  {
    Debug.Log("***l8***");
    loadingSprt.SetActive(true);
    Application.LoadLevel(10);
  }

  void clickLevel9()
  {
    Debug.Log("***l9***");
    loadingSprt.SetActive(true);
    Application.LoadLevel(11);
  }

  void clickLevel10()
  {
    Debug.Log("***l0***");
    loadingSprt.SetActive(true);
    Application.LoadLevel(12);
  }

  void clickBack()
  {
    loadingSprt.SetActive(true);
    Application.LoadLevel(1);
  }
}
