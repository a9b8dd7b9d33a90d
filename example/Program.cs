// Does the engine's part: builds each scene, starts its scripts and hands them the player's commands,
// one a line, printing the scene's state after each. Commands: clickPlay, clickMoreApps, clickExit,
// clickLevel1 ... clickLevel10, clickBack (menu buttons); enter TAG (that object touches the finish);
// press, release (the camera button); wait SECONDS; load N (the engine loads scene N).
using UnityEngine;

/// <summary>
/// The static fields hold the current scene's objects; Build fills them and Print and the command
/// loop read them.
/// </summary>
class Program
{
  static int scene;
  static List<GameObject> objects;
  static GameObject menu, loading, finish, car;
  static GameObject[] locks;
  static SwitchCamera switcher;
  static AudioListener listener;
  static Transform spin1, spin2;

  static void Main()
  {
    Build();
    // Stops when a script calls Application.Quit or input runs out.
    for (string line; !Engine.quit && (line = Console.ReadLine()) != null; )
    {
      // Time passes only in 0.5 s frames: wait 2 runs four frames, wait 1.5 three, and wait 0.2
      // still runs one, since the loop tests t = 0 first.
      var word = line.Split(' ');
      // The first active object carrying that tag passes its Collider to every component of the
      // finish that has an OnTriggerEnter method.
      if (word[0] == "enter")
        finish.SendMessage("OnTriggerEnter", GameObject.FindGameObjectWithTag(word[1]).GetComponent<Collider>());
      else if (word[0] is "press" or "release")
        switcher.gameObject.SendMessage("OnPress", word[0] == "press");
      else if (word[0] == "wait")
        for (float t = 0; t < float.Parse(word[1]); t += 0.5f)
          Engine.Frame(0.5f);
      else if (word[0] == "load")
        Application.LoadLevel(int.Parse(word[1]));
      else
        menu.SendMessage(word[0], null);
      Print();
      // LoadLevel, from a load command or from a script, swaps in a new Engine.Objects list; a
      // changed reference means the next scene needs building.
      if (objects != Engine.Objects)
        Build();
    }
  }

  /// <summary>
  /// Inactive, so Frame skips its scripts and FindGameObjectWithTag passes over it until something
  /// activates it.
  /// </summary>
  static GameObject Hidden()
  {
    var g = new GameObject();
    g.SetActive(false);
    return g;
  }

  static void Build()
  {
    // Levels above 2 are driving scenes, 0 is the main menu, and 1 or 2 is the level picker.
    scene = Application.loadedLevel;
    objects = Engine.Objects;
    if (scene > 2)
    {
      finish = new GameObject();
      finish.AddComponent<LevelPass>();
      car = new GameObject("car");
      // The car sits under a parent, so a Destroy of that parent also removes the car from
      // Engine.Objects.
      car.transform.parent = new GameObject().transform;
      car.AddComponent<Collider>();
      car.AddComponent<PlayHorn>().horn = new AudioClip();
      new GameObject("cone").AddComponent<Collider>();
      var camera = new GameObject("MainCamera");
      listener = camera.AddComponent<AudioListener>();
      switcher = camera.AddComponent<SwitchCamera>();
      switcher.SecondCammera = Hidden();
      spin1 = new GameObject().AddComponent<RotateObj>().transform;
      spin2 = new GameObject().AddComponent<rotateObject>().transform;
    }
    else if (scene == 0)
      (menu = new GameObject()).AddComponent<MainMenuListener>().loadingSprt = loading = Hidden();
    else
    {
      var picker = (menu = new GameObject()).AddComponent<LevelSelectionListener>();
      picker.loadingSprt = loading = Hidden();
      picker.levelLocks = locks = Enumerable.Range(0, 9).Select(i => new GameObject()).ToArray();
    }
    // A zero-length frame starts the scripts of active objects without moving Time.time.
    Engine.Frame(0);
    Print();
  }

  static void Print()
  {
    var line = $"scene {scene}, unlocked {PlayerPrefs.GetInt("levels unlocked", 0)}, coins {PlayerPrefs.GetInt("usercoins", 3000)}";
    if (scene > 2)
      line += $", passed {GameUtility.IsLevelPassed}, car {objects.Contains(car)}, second camera {switcher.SecondCammera.activeSelf}, camera script {switcher.enabled}, listener {listener.enabled}, spin {spin1.turn} {spin2.turn}";
    else
      line += $", loading {loading.activeSelf}" + (scene == 1 ? $", locks {locks.Count(l => l.activeSelf)}" : "");
    Console.WriteLine(line);
  }
}
