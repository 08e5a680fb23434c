/*
 * Loads the scene named "panjat pinang" when pindahScene is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class mknkerupuk : MonoBehaviour
{
    public void pindahScene(){
        SceneManager.LoadScene("panjat pinang");
    }

}
