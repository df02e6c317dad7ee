/*
 * Loads a level scene by fixed name, with one public no-argument method per level from Level1 to
 * Level11, so each can be wired to a UI button's click event.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class selectLevel : MonoBehaviour
{
    /// <summary>
    /// Each call replaces the current scene with the named one, and that name must be in the
    /// build's scene list for the load to work.
    /// </summary>
    public void Level1()
    {
        SceneManager.LoadScene("Level1");
    }
    public void Level2()
    {
        SceneManager.LoadScene("Level2");
    }
    public void Level3()
    {
        SceneManager.LoadScene("Level3");
    }
    public void Level4()
    {
        SceneManager.LoadScene("Level4");
    }
    public void Level5()
    {
        SceneManager.LoadScene("Level5");
    }
    public void Level6()
    {
        SceneManager.LoadScene("Level6");
    }
    public void Level7()
    {
        SceneManager.LoadScene("Level7");
    }
    public void Level8()
    {
        SceneManager.LoadScene("Level8");
    }
    public void Level9()
    {
        SceneManager.LoadScene("Level9");
    }
    public void Level10()
    {
        SceneManager.LoadScene("Level10");
    }
    public void Level11()
    {
        SceneManager.LoadScene("Level11");
    }
}
