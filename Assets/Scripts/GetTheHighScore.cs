/*
 * Each frame, shows the saved best percentage for the level selected by RightArrow.Counter in this
 * object's Text. Counter values 0 to 5 read keys Level1 to Level6, and any other value leaves the
 * text as it was.
 */
using UnityEngine;
using UnityEngine.UI;

public class GetTheHighScore : MonoBehaviour
{
     Text text;
    void Start()
    {
        // Update writes through this cached reference, so the object needs a Text component.
        text = GetComponent <Text>();

    }

    void Update()
    {
        if(RightArrow.Counter == 0)
        {
            // A level with no saved score shows 0, followed by a red percent sign.
            text.text = PlayerPrefs.GetInt("Level1", 0) + " <color=red>%</color> ";
        }
        else if (RightArrow.Counter == 1)
        {
            text.text = PlayerPrefs.GetInt("Level2", 0) + " <color=red>%</color> ";
        }
        else if (RightArrow.Counter == 2)
        {
            text.text = PlayerPrefs.GetInt("Level3", 0) + " <color=red>%</color> ";
        }
        else if (RightArrow.Counter == 3)
        {
            text.text = PlayerPrefs.GetInt("Level4", 0) + " <color=red>%</color> ";
        }
        else if (RightArrow.Counter == 4)
        {
            text.text = PlayerPrefs.GetInt("Level5", 0) + " <color=red>%</color> ";
        }
        else if (RightArrow.Counter == 5)
        {
            text.text = PlayerPrefs.GetInt("Level6", 0) + " <color=red>%</color> ";
        }
    }
}
