/*
 * Declares a MonoBehaviour with no members, so it does nothing when attached.
 */
using UnityEngine;

public class PressHorn : MonoBehaviour
{
}
