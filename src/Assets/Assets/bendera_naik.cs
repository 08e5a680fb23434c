using UnityEngine;

/// <summary>
/// Empty behaviour; Start and Update do nothing at all.
/// </summary>
public class bendera_naik : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
