using UnityEngine;

public class mulai : MonoBehaviour
{
    public GameObject menu;
    public GameObject ulai;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Escape or the Android back button quits; Application.Quit does nothing in the Editor.
        if(Input.GetKeyUp(KeyCode.Escape)){
            Application.Quit();
        }
    }
}
