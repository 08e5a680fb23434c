/*
 * Reloads the currently active scene by its build index when Scum is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ulang : MonoBehaviour
{
    public void Scum(){
    SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
   }
}
