/*
 * Lets the player pump oxygen: while an object named player is inside the trigger, pressing E
 * without holding food sets the static ispumped flag that oxygen reads.
 */
using UnityEngine;

public class lungs : MonoBehaviour
{
    public bool pumpallowed;
    public static bool ispumped = false;
    private Animator anim;
    public bool animcount;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Recomputed every frame, so ispumped stays true only for the frame E is pressed.
        if (pumpallowed == true && Input.GetKeyDown(KeyCode.E) && pickup.holdingFood != true)
        {
            ispumped = true;
        }
        else ispumped = false;
    
        
    }
    
    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.name.Equals("player"))
        {
            pumpallowed = true;
        }
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.name.Equals("player"))
        {
            pumpallowed = false;
        }
    }
    
    
}
