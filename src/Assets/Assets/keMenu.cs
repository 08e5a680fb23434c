/*
 * Loads the scene named "mainmenu" when keMenuaaja is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class keMenu : MonoBehaviour
{
    public void keMenuaaja()
    {
        SceneManager.LoadScene("mainmenu");
    }

    
}
