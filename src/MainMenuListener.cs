/*
 * Loads and shows a banner ad on start; click handlers load scene 1, open an external store page,
 * or quit.
 */
using UnityEngine;

public class MainMenuListener : MonoBehaviour
{

  public GameObject loadingSprt;
	// Use this for initialization
	void Start ()
  {
    AGameUtil.loadAd();
    AGameUtil.showBannerAd(true);
	}

  void clickPlay()
  {
    loadingSprt.SetActive(true);
    Application.LoadLevel(1);
  }

  void clickMoreApps()
  {
    Application.OpenURL("https://play.google.com/store/apps/developer?id=ExampleGameStudio");
  }

  void clickExit()
  {
    Application.Quit();
  }
}
