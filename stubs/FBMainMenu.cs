// Stand-in for the Facebook share: prints the share asked for; nothing is posted.
using UnityEngine;

public class FBMainMenu : MonoBehaviour
{
	public static FBMainMenu Instance;

	void Awake() => Instance = this;

	public void ShareLevelCompleteNormal() => print("ShareLevelCompleteNormal");
}
