/*
 * A static int that other code reads and writes, with no instance state.
 */
using UnityEngine;

public class FidgetSelectionNeon : MonoBehaviour {

	public static int ChangeValue;
}
