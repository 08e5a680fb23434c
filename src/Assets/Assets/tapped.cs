/*
 * Runs a timed-tap game once Mulai sets dahmulai. FixedUpdate moves the slider up and down at
 * speed, and Update reads the first touch each frame. A tap that begins inside the awal to akhir
 * window plays the jump animation, advances the kerupuk sprite and speeds the slider up. A tap
 * outside the window costs one of three lives. selesai ends the round.
 */
using UnityEngine;
using UnityEngine.UI;

public class tapped : MonoBehaviour
{
    // Start is called before the first frame update
    public GameObject slide,menangbtn,ulangbtn,kerupuk;
    public Text nyawa,menang,kalah;
    public Animator putih;    
    private bool dahmulai;
    private int poinNyawa;
    private float speed;
    private float awal,akhir;
    private bool zero;
    private Slider slid; 
    private Vector3 fp;   
    private Vector3 lp;
    private int teken, teken2;
    public Sprite[] kerupukSprite;



    void Start()
    {
        kerupukSprite = Resources.LoadAll<Sprite>("kerupuk");

        dahmulai=false;
        kalah.enabled=false;
        menang.enabled=false;
        poinNyawa =3;
        zero = true;
        speed= 1.25f;
        teken =0;
       
        slid = slide.GetComponent<Slider>();
        // The hit window is 42% to 53% of the slider maximum, so it runs from 0.84 to 1.06 when
        // the maximum is 2.
        awal= slid.maxValue *42/100;
        akhir=slid.maxValue *53/100;

        Debug.Log("awal "+awal+"akhir "+akhir);
    }
   
    void Update()
    {       
        Touch touch = Input.touchCount > 0 ? Input.GetTouch(0) : default(Touch); 
        // Needs at least one sprite loaded from Resources "kerupuk", since teken indexes the array
        // every frame.
        kerupuk.GetComponent<SpriteRenderer>().sprite = kerupukSprite[teken];
       
       if(dahmulai)
       {
           if(slid.value >=awal && slid.value <=akhir)
           {
                if(Input.touchCount==1)
                {
                    if(touch.phase==TouchPhase.Began)
                    {
                        putih.SetBool("loncat",true);
                        // Capped so teken never passes the last sprite index.
                        if(teken < kerupukSprite.Length-1) teken++;
                        speed+=0.25f;

                        Debug.Log("Pencet jing");
                    }
                    else
                    {
                         putih.SetBool("loncat",false);
                    }
                   
                }
                
           }
           else
           {
                if(Input.touchCount==1)
                {
                    if(touch.phase==TouchPhase.Began)
                    {
                        poinNyawa--;
                        Debug.Log("Pencet jing");
                    }  
            
                    nyawa.text= "Kesempatan = "+poinNyawa;
                    // Win and loss are checked only in frames with one touch outside the window,
                    // and four hits (teken 4) win regardless of lives.
                    if(poinNyawa <=0 && teken<4)
                    {
                        kalah.enabled=true;
                        selesai();
                    }
                    if(teken>=4)
                    {
                        menang.enabled=true;
                        selesai();
                    }
                }
           }
       }
       

    }
    void FixedUpdate()
     { 
          if(dahmulai){
           if(!zero)
                {   
                    // Time.deltaTime inside FixedUpdate is the fixed step, so at 0.02 and speed
                    // 1.25 the slider moves 0.025 per step. The direction flips only when the
                    // value equals exactly 0 or 2.
                    slid.value-= Time.deltaTime*speed;
                    if(slid.value==0f)
                    { zero=true;
                    }
                }
            else
                {   
                    slid.value+= Time.deltaTime*speed;
                    if(slid.value==2f)
                    {zero=false; }
                }
       }


    }

    public void Mulai(){
        dahmulai=true;
    }
    private void selesai(){
        dahmulai=false;
        menangbtn.SetActive(true);
        ulangbtn.SetActive(true);
    }
}
