/*
 * Loads the "makankerupuk" scene by name when OnClicked is invoked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class makankerupuk : MonoBehaviour
{
    public void OnClicked(){
        SceneManager.LoadScene("makankerupuk");
    }
}
