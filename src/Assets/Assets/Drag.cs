/*
 * Moves this object against a one-finger drag each frame, so with speed 0.1 a 10-pixel rightward
 * drag moves it 1 unit left.
 */
using UnityEngine;

public class Drag : MonoBehaviour
{
    public float speed=0.1f;

    // Update is called once per frame
    void Update()
    {
        if(Input.touchCount>0){
            Touch touch =Input.GetTouch(0);
            

            if(touch.phase==TouchPhase.Moved){
                Vector2 deltatouch = Input.GetTouch(0).deltaPosition;
                transform.Translate(-deltatouch.x * speed,-deltatouch.y * speed,0);
            }
        }
    }
}
