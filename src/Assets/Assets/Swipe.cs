/*
 * Runs a swipe contest once Mulai clears menang. While a single touch moves, both animators get
 * "gerak" set true. A released, mostly horizontal rightward swipe past the threshold adds 25 to
 * the slider and clears "gerak". Each active frame the slider drains, and when it equals 500 the
 * contest stops and mt, ut and km are shown.
 */
using UnityEngine;
using UnityEngine.UI;


public class Swipe : MonoBehaviour
{
    // Start is called before the first frame update
    public Slider sd;
    public GameObject mt,ut,km;
    public Animator merah,biru;
    private bool menang;
    private Vector3 fp;   
    private Vector3 lp;
    private float dragDistance; 
    void Start()
    {
        // Half the screen width in pixels, so on a 1080-pixel-wide screen a swipe must cover 540
        // pixels.
        dragDistance = Screen.width *50/100; 
        // Starts true so Update does nothing until Mulai is called.
        menang =true;
    }

    // Update is called once per frame
    void Update()
    {
        if(menang ==false)
        {
            if(Input.touchCount == 1)
        {
            Touch touch=Input.GetTouch(0);
            if(touch.phase == TouchPhase.Began)
            {
                fp = touch.position;
                lp = touch.position;
            }
            else if(touch.phase == TouchPhase.Moved)
            {
                lp= touch.position;
                merah.SetBool("gerak", true);
                biru.SetBool("gerak", true);
            }
            else if(touch.phase== TouchPhase.Ended)
            {
                lp=touch.position;   
                if(Mathf.Abs(lp.x - fp.x) >dragDistance || Mathf.Abs(lp.y- fp.y) >dragDistance)
                {
                    if(Mathf.Abs(lp.x- fp.x) >Mathf.Abs(lp.y- fp.y))
                    {
                        if((lp.x > fp.x)) //If the movement was to the right)
                        {   //Right swipe
                           Debug.Log("Right Swipe");
                           sd.value += 25;  
                           biru.SetBool("gerak", false);
                           merah.SetBool("gerak", false);
                        }

                    }
                    else
                    {
                        // Logged when vertical movement dominates a long swipe; short releases log
                        // nothing.
                        Debug.Log("Tap");
                    }
                    
                }
            }

        }
    
            if(sd.value ==500)
            {
                menang = true;
                mt.SetActive(true);
                ut.SetActive(true);
                km.SetActive(true);
            }
            else
            {
            // Drains 10 per second, about 0.17 per frame at 60 frames per second.
            sd.value-= Time.deltaTime *10;
            }
        }
    
    }

    public void Mulai(){
        menang=false;
    }
}
