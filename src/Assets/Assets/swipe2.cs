/*
 * Runs a flag-raising round once mulai clears udah. On each active frame, timeBegan counts the
 * time slider down, and a single touch dragged downward from where it began raises the flag and
 * the score. The round ends in a loss when the slider reaches zero, or in a win when flagPos is at
 * height 8 or more. Both paths set udah, show their text and call tombol for the two buttons.
 * Released swipes longer than half the screen height are classified and only logged.
 */
using UnityEngine;
using UnityEngine.UI;

public class swipe2 : MonoBehaviour
{
    public GameObject flag;
    public Transform flagPos;
    public Slider time;
    public Text scoreText;
    public Text waktuText;
    public GameObject menangtext;
    public GameObject kalahtext;
    public GameObject btm;
    public GameObject ul;

   Transform ketiggian;
   private float score;

    private bool udah;
    private Vector3 fp;   
    private Vector3 lp;
    private float dragDistance; 
    // Start is called before the first frame update
    void Start()
    {
        // Integer arithmetic, so a 1920-pixel-tall screen gives 960.
        dragDistance =  Screen.height *50/100; 
        score=0f;
        udah=true;
    }

    // Update is called once per frame
    void Update()
    {
        if(!udah)
        {
            timeBegan(true);
            if(Input.touchCount==1){
            Touch touch =Input.GetTouch(0);
            if(touch.phase == TouchPhase.Began)
            {
                fp = touch.position;
                lp = touch.position;
            }
            else if(touch.phase == TouchPhase.Moved)
            {
                lp= touch.position;   
                // Compares against the touch's start point, not the previous frame, so each Moved
                // frame held below the start raises the flag by 0.05 and adds 0.01. For example,
                // 60 such frames give 3 units and 0.6.
                if(Mathf.Abs(lp.x- fp.x) <Mathf.Abs(lp.y- fp.y))
                    { if((lp.y < fp.y))
                  {
                      Debug.Log("Down Swipe");
                      flag.transform.Translate(Vector3.up*0.05f);
                       
                        score+=0.01f;
                    }   
                   }
                
            }
            
            else if(touch.phase== TouchPhase.Ended)
            {
                lp=touch.position;   
                if(Mathf.Abs(lp.x - fp.x)>dragDistance || Mathf.Abs(lp.y- fp.y)>dragDistance)
                {
                    if(Mathf.Abs(lp.x- fp.x) >Mathf.Abs(lp.y- fp.y))
                    {
                        if((lp.x > fp.x)) //If the movement was to the right)
                        {   //Right swipe
                           Debug.Log("Right Swipe");
                           
                        }
                        else
                        {   //Left swipe
                            Debug.Log("Left Swipe");
                            
                        }
                    }
                    
                    else
                    {
                        if(lp.y > fp.y) //If the movement was up
                        {   //Up swipe
                            Debug.Log("Up Swipe");
                        }
                        else
                        {   //Down swipe
                            Debug.Log("Down Swipe");
                        }
                    }
                }
                else
                {  
                    Debug.Log("Tap");
                }
            }
        }
        
        // Reached only while udah is still false, so a timeout earlier in the same frame cannot
        // also trigger a win.
        if(flagPos.transform.position.y>=8f && udah==false)
        {

            menang();

        }
        scoreText.text="Tinggi : "+System.Math.Round(score,2)+" m"; //tinggi
        
        }

        
    }

    void timeBegan(bool ko){
      if(this.time.value >0f) //time
      {
          this.time.value-=Time.deltaTime;
      }
      else
      {
          udah =true;
          kalahtext.SetActive(true);
          tombol();
      }
      // Rounds to whole seconds, so 12.6 shows as "Waktu : 13".
      waktuText.text= "Waktu : "+System.Math.Round(this.time.value,0); //time
    } 

    void menang(){
        udah =true;
       // Runs after udah is set, updating the time slider and its text one last time.
       timeBegan(false);
        menangtext.SetActive(true);
        tombol();
    }

    void tombol(){
        btm.SetActive(true);
        ul.SetActive(true);
    }

   public void mulai(){
       udah=false;
   }
}
