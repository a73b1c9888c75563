/*
 * Runs each time the retry screen is enabled. It switches the audio, schedules an ad one second
 * later, saves a new best spin count, adds spins times Xp to the stored coin total, and fills the
 * result texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class Retry : MonoBehaviour
{

    public Text spins;
    public Text bestSpins;
    public Text coins;
    public Text xp;
    public Text totalCoins;

    void OnEnable()
    {
        GameObject.Find("Sounds").GetComponent<Sounds>().SetRetryAudio();

        Invoke("ShowAd", 1);

        print("Enable");
        // best spin
        if (SwipeScriptNeon.count > PlayerPrefs.GetInt("BestSpins"))
        {
            PlayerPrefs.SetInt("BestSpins", SwipeScriptNeon.count);
        }
        // The sum is added again on every enable, not once per game.
        PlayerPrefs.SetInt("totalCoins", PlayerPrefs.GetInt("totalCoins") + (SwipeScriptNeon.count * PlayerPrefs.GetInt("Xp")));
        if (PlayerPrefs.GetInt("totalCoins") > 1000)
        {
            // For example, 12345 becomes 12 + "." + (345 / 10 = 34) + "K", giving "12.34K". A
            // total of exactly 1000 takes the else branch and shows "1000".
            totalCoins.text = (PlayerPrefs.GetInt("totalCoins") / 1000) + "." + ((PlayerPrefs.GetInt("totalCoins") % 1000) / 10).ToString("00") + "K";
        }
        else
        {
            totalCoins.text = PlayerPrefs.GetInt("totalCoins").ToString();
        }

        spins.text = SwipeScriptNeon.count.ToString();
        coins.text = SwipeScriptNeon.count + "      " + PlayerPrefs.GetInt("Xp");
        bestSpins.text = PlayerPrefs.GetInt("BestSpins").ToString();
        xp.text = SwipeScriptNeon.count + " X ";
    }

    void ShowAd()
    {
        // The ad action runs only when gameConfigs.mee is set. Otherwise nothing happens.
        if (gameConfigs.mee)
        {
            gameConfigs.mee.runActions(gameConfigs.LEVELCOMPLETE_page, 1);
        }
    }

}
