// Stand-in for the ad SDK and its cross-promotion buttons: prints the toasts and ad pages asked for.
using UnityEngine;

public class gameConfigs : MonoBehaviour
{
	public const string LEVELCOMPLETE_page = "LevelComplete";
	public static gameConfigs mee;

	void Awake() => mee = this;

	public void jarToast(string text) => print("Toast: " + text);

	public void runActions(string page, int count) => print("runActions " + page + " " + count);
}

public class PlusButtonsAPIExample : MonoBehaviour
{
	public static PlusButtonsAPIExample mee;

	void Awake() => mee = this;

	public void HideButtons() => print("HideButtons");
}
