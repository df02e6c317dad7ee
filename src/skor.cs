/*
 * Shows the result screen for a finished level. It reads the stored scene name and step count from
 * PlayerPrefs, writes the count into a text label, and turns on one, two or three star objects
 * against per-level step limits, where fewer steps earn more stars. Next uses the same stored
 * scene name to load the following level, and Level11 leads to the Credit scene. SceneLoadString
 * loads any scene by name. Start and Next both need the scene key to hold one of the exact strings
 * Level1 to Level11; any other value leaves the screen without stars and makes Next do nothing.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class skor : MonoBehaviour
{
    /// <summary>
    /// Step count read in Start with GetFloat, so the limits below also compare fractional values;
    /// for example, 23.5 on Level1 gives two stars.
    /// </summary>
    public float step;

    /// <summary>
    /// Start only ever activates these and never deactivates them: star1 goes on for every matched
    /// level, star2 for the two better bands, and star3 only for the best band.
    /// </summary>
    public GameObject star1;
    public GameObject star2;
    public GameObject star3;

    /// <summary>
    /// Receives the step count text, which is set only when the stored scene name matches one of
    /// the eleven levels.
    /// </summary>
    public Text skorStep;

    /// <summary>
    /// Every branch has the same shape with its own two inclusive limits: a count at or under the
    /// first limit gives three stars, at or under the second gives two, and anything above gives
    /// one. GetString returns an empty string when the key is missing, and that matches no branch.
    /// </summary>
    void Start()
    {
        if(PlayerPrefs.GetString("scene") == "Level1")
        {
            // GetFloat returns 0 when no count was stored, and 0 falls into the three-star band of
            // every level.
            step = PlayerPrefs.GetFloat("jumlahStep");
            skorStep.text = "Jumlah Step = " + step.ToString();

            // Worked example for Level1: 23 steps gives three stars, 24 or 25 gives two, and 26
            // gives one.
            if (step <= 23)
            {
                star1.SetActive(true);
                star2.SetActive(true);
                star3.SetActive(true);
            }
            else if (step <= 25)
            {
                star1.SetActive(true);
                star2.SetActive(true);
            }
            else
            {
                star1.SetActive(true);
            }

        }

        else if (PlayerPrefs.GetString("scene") == "Level2")
        {
            step = PlayerPrefs.GetFloat("jumlahStep");
            skorStep.text = "Jumlah Step = " + step.ToString();

            // Level2 limits: up to 29 steps earns three stars, and a count from 30 up to 32 earns
            // two.
            if (step <= 29)
            {
                star1.SetActive(true);
                star2.SetActive(true);
                star3.SetActive(true);
            }
            else if (step <= 32)
            {
                star1.SetActive(true);
                star2.SetActive(true);
            }
            else
            {
                star1.SetActive(true);
            }
        }

        else if (PlayerPrefs.GetString("scene") == "Level3")
        {
            step = PlayerPrefs.GetFloat("jumlahStep");
            skorStep.text = "Jumlah Step = " + step.ToString();

            // Level3 has the tightest limits, so 10 or 11 steps already drops to two stars.
            if (step <= 9)
            {
                star1.SetActive(true);
                star2.SetActive(true);
                star3.SetActive(true);
            }
            else if (step <= 11)
            {
                star1.SetActive(true);
                star2.SetActive(true);
            }
            else
            {
                star1.SetActive(true);
            }
        }

        else if (PlayerPrefs.GetString("scene") == "Level4")
        {
            step = PlayerPrefs.GetFloat("jumlahStep");
            skorStep.text = "Jumlah Step = " + step.ToString();

            // Level4 and Level6 share the same limits of 16 and 20.
            if (step <= 16)
            {
                star1.SetActive(true);
                star2.SetActive(true);
                star3.SetActive(true);
            }
            else if (step <= 20)
            {
                star1.SetActive(true);
                star2.SetActive(true);
            }
            else
            {
                star1.SetActive(true);
            }
        }

        else if (PlayerPrefs.GetString("scene") == "Level5")
        {
            step = PlayerPrefs.GetFloat("jumlahStep");
            skorStep.text = "Jumlah Step = " + step.ToString();

            // Level5 allows a wide two-star band, so 11 to 15 steps still earns two stars.
            if (step <= 10)
            {
                star1.SetActive(true);
                star2.SetActive(true);
                star3.SetActive(true);
            }
            else if (step <= 15)
            {
                star1.SetActive(true);
                star2.SetActive(true);
            }
            else
            {
                star1.SetActive(true);
            }
        }

        else if (PlayerPrefs.GetString("scene") == "Level6")
        {
            step = PlayerPrefs.GetFloat("jumlahStep");
            skorStep.text = "Jumlah Step = " + step.ToString();

            if (step <= 16)
            {
                star1.SetActive(true);
                star2.SetActive(true);
                star3.SetActive(true);
            }
            else if (step <= 20)
            {
                star1.SetActive(true);
                star2.SetActive(true);
            }
            else
            {
                star1.SetActive(true);
            }
        }
        else if (PlayerPrefs.GetString("scene") == "Level7")
        {
            step = PlayerPrefs.GetFloat("jumlahStep");
            skorStep.text = "Jumlah Step = " + step.ToString();

            // Level7: 23 to 28 steps earns two stars, and 29 or more earns one.
            if (step <= 22)
            {
                star1.SetActive(true);
                star2.SetActive(true);
                star3.SetActive(true);
            }
            else if (step <= 28)
            {
                star1.SetActive(true);
                star2.SetActive(true);
            }
            else
            {
                star1.SetActive(true);
            }
        }

        else if (PlayerPrefs.GetString("scene") == "Level8")
        {
            step = PlayerPrefs.GetFloat("jumlahStep");
            skorStep.text = "Jumlah Step = " + step.ToString();

            if (step <= 24)
            {
                star1.SetActive(true);
                star2.SetActive(true);
                star3.SetActive(true);
            }
            else if (step <= 30)
            {
                star1.SetActive(true);
                star2.SetActive(true);
            }
            else
            {
                star1.SetActive(true);
            }
        }

        else if (PlayerPrefs.GetString("scene") == "Level9")
        {
            step = PlayerPrefs.GetFloat("jumlahStep");
            skorStep.text = "Jumlah Step = " + step.ToString();

            // Level9 has the highest limits, so 42 steps still earns three stars.
            if (step <= 42)
            {
                star1.SetActive(true);
                star2.SetActive(true);
                star3.SetActive(true);
            }
            else if (step <= 50)
            {
                star1.SetActive(true);
                star2.SetActive(true);
            }
            else
            {
                star1.SetActive(true);
            }
        }

        else if (PlayerPrefs.GetString("scene") == "Level10")
        {
            step = PlayerPrefs.GetFloat("jumlahStep");
            skorStep.text = "Jumlah Step = " + step.ToString();

            // Level10: 13 to 15 steps earns two stars.
            if (step <= 12)
            {
                star1.SetActive(true);
                star2.SetActive(true);
                star3.SetActive(true);
            }
            else if (step <= 15)
            {
                star1.SetActive(true);
                star2.SetActive(true);
            }
            else
            {
                star1.SetActive(true);
            }
        }

        else if (PlayerPrefs.GetString("scene") == "Level11")
        {
            step = PlayerPrefs.GetFloat("jumlahStep");
            skorStep.text = "Jumlah Step = " + step.ToString();

            // Level11: 28 to 32 steps earns two stars.
            if (step <= 27)
            {
                star1.SetActive(true);
                star2.SetActive(true);
                star3.SetActive(true);
            }
            else if (step <= 32)
            {
                star1.SetActive(true);
                star2.SetActive(true);
            }
            else
            {
                star1.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Moves on by one level: the stored name of the level just finished picks the next scene, so
    /// the key must still hold that name when this is called. A missing or unmatched name loads
    /// nothing.
    /// </summary>
    public void Next()
    {
        if (PlayerPrefs.GetString("scene") == "Level1")
        {
            SceneManager.LoadScene("Level2");
        }

        else if (PlayerPrefs.GetString("scene") == "Level2")
        {
            SceneManager.LoadScene("Level3");
        }

        else if (PlayerPrefs.GetString("scene") == "Level3")
        {
            SceneManager.LoadScene("Level4");
        }

        else if (PlayerPrefs.GetString("scene") == "Level4")
        {
            SceneManager.LoadScene("Level5");
        }

        else if (PlayerPrefs.GetString("scene") == "Level5")
        {
            SceneManager.LoadScene("Level6");
        }

        else if (PlayerPrefs.GetString("scene") == "Level6")
        {
            SceneManager.LoadScene("Level7");
        }

        else if (PlayerPrefs.GetString("scene") == "Level7")
        {
            SceneManager.LoadScene("Level8");
        }

        else if (PlayerPrefs.GetString("scene") == "Level8")
        {
            SceneManager.LoadScene("Level9");
        }

        else if (PlayerPrefs.GetString("scene") == "Level9")
        {
            SceneManager.LoadScene("Level10");
        }

        else if (PlayerPrefs.GetString("scene") == "Level10")
        {
            SceneManager.LoadScene("Level11");
        }

        else if (PlayerPrefs.GetString("scene") == "Level11")
        {
            // The last level leads to the Credit scene instead of a further level.
            SceneManager.LoadScene("Credit");
        }
    }

    /// <summary>
    /// Loads whatever scene name is passed, such as a menu, without checking it against the level
    /// list.
    /// </summary>
    public void SceneLoadString(string namescene)
    {
        SceneManager.LoadScene(namescene);
    }
}
