/*
 * Loads the "tariktambang" scene by name when OnClick is invoked.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class tariktambang : MonoBehaviour
{
    public void OnClick(){
        SceneManager.LoadScene("tariktambang");
    }
}
