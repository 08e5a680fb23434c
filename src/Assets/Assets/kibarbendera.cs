/*
 * Loads the "kibarbendera" scene by name when OnClicked is invoked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class kibarbendera : MonoBehaviour
{
    public void OnClicked(){
        SceneManager.LoadScene("kibarbendera");
    }
    
}
