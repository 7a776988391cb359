using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The punching bag; it starts hidden and shows for one second after each hit.
/// </summary>
public class togglevisible : MonoBehaviour
{
    public bool hitallowed;
    public static bool isHit = false;
    // Start is called before the first frame update
    void Start()
    {
        // Hidden at start, so the bag only shows while it is being hit.
        Renderer ToggleRenderer = this.gameObject.GetComponent<Renderer>(); //if the toggle renderer is enabled set false
        if (ToggleRenderer.enabled == true)
        {
            ToggleRenderer.enabled = false;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Hitting requires empty hands, which matches the lungs rule and keeps E for the furnace
        // while food is held.
        if(hitallowed == true && Input.GetKeyDown(KeyCode.E) && pickup.holdingFood == false) //player hits the punching bag so its turned on
        {
            // Health reads and clears this flag; Hit sets it again, which has no extra effect.
            isHit = true;
            Hit();
        } 
    }

    private void OnTriggerEnter2D(Collider2D collision)//when collision is entered onto the toggle set hitallowed to true to turn the rendering on
    {
        if (collision.gameObject.name.Equals("player"))
        {
            hitallowed = true;
        }
    }
    private void OnTriggerExit2D(Collider2D collision)//when collision is exited onto the toggle set hitallowd to false to turn rendering off
    {
        if (collision.gameObject.name.Equals("player"))
        {
            hitallowed = false;
        }
    }

    
    public void Hit()
    {
        isHit = true; 
        Renderer rend = this.gameObject.GetComponent<Renderer>(); //define renderer
        
        // While the bag is already visible, another hit still counts for health but does not start
        // a second timer.
        if (rend.enabled == false)
        {
            rend.enabled = true;
            StartCoroutine(wait());
        }

        // Local coroutine that captures rend; it hides the bag after one second of scaled time.
        IEnumerator wait() //make object visible for one second then set to false 
        {
            yield return new WaitForSeconds(1);
            rend.enabled = false;
        }
        
    }
}
