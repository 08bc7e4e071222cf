/*
 * Two character names held on the Play object for character selection.
 */
using UnityEngine;

public class Player : MonoBehaviour
{
	public string baseName;
	public string fixedName;
}
