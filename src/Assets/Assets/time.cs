using UnityEngine;
using UnityEngine.UI;

public class time : MonoBehaviour
{
    public Slider slid;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        if(slid.value >0f)
        {
        // Counts down in real seconds, then logs every frame once it reaches zero.
        slid.value-=Time.deltaTime;
        }

        else
        {
            Debug.Log("Waktu habis");
        }
        
    }
}
