/*
 * Shows each touch icon only when its PlayerPrefs key is unset or 2, then stores 3 so later
 * launches hide it.
 */
using UnityEngine;
using UnityEngine.UI;

public class uiHandel : MonoBehaviour
{
    void Start()
    {
        // A missing key reads as 2, so a fresh install shows the icon.
        if(PlayerPrefs.GetInt("lTuchIcon",2) == 2)
        {
            GameObject lTuchIconTmp = GameObject.Find("UI/TuchCanvas/ritht/lTuchIcon");
            lTuchIconTmp.SetActive(true);

            PlayerPrefs.SetInt("lTuchIcon", 3);
            // Saving now keeps the 3 even if the app does not quit cleanly.
            PlayerPrefs.Save();
        }
        else
        {
            GameObject lTuchIconTmp = GameObject.Find("UI/TuchCanvas/ritht/lTuchIcon");
            lTuchIconTmp.SetActive(false);
        }


        // Tracked by its own key, independent of lTuchIcon.
        if (PlayerPrefs.GetInt("rTuchIcon", 2) == 2)
        {
            GameObject rTuchIconTmp = GameObject.Find("UI/TuchCanvas/left/rTuchIcon");
            rTuchIconTmp.SetActive(true);

            PlayerPrefs.SetInt("rTuchIcon", 3);
            PlayerPrefs.Save();
        }
        else
        {
            GameObject rTuchIconTmp = GameObject.Find("UI/TuchCanvas/left/rTuchIcon");
            rTuchIconTmp.SetActive(false);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
