using UnityEngine;

public class rotateObject : MonoBehaviour
{
  public int speed = 10;
  // Use this for initialization
  void Start ()
  {
    // This overrides any inspector value, so it always spins 50 degrees per second about the world
    // up axis.
    speed = 50;
  }

  // Update is called once per frame
  void Update ()
  {
    transform.Rotate(Vector3.up, Time.deltaTime * speed, Space.World);
  }
}
