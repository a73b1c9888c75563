/*
 * Holds the two product ids as a static array for purchase requests.
 */
using UnityEngine;

public class InAppPurchaseManager : MonoBehaviour {

	public static string[] allSkus = { "com.example.whirlapp.noads", "com.example.whirlapp.unlockall" };
}
