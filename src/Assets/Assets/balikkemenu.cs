using UnityEngine;
using UnityEngine.SceneManagement;

public class balikkemenu : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Escape also receives the Android back button; returns to the ember scene.
        if(Input.GetKeyUp(KeyCode.Escape)){
            SceneManager.LoadScene("ember");
        }
    }
}
