/*
 * Holds two static swipe counters that other scripts and tests read and set.
 */
using UnityEngine;

public class SwipeScriptNeon : MonoBehaviour {

	public static int count;
	public static int numberofSwipes;
}
