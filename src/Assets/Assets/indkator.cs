using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// Only holds a slider and a flag; it has no per-frame behaviour.
/// </summary>
public class indkator : MonoBehaviour
{
    public Slider slid;
    private bool zero;
    // Start is called before the first frame update
    void Start()
    {
       
    }

}
