using System.Collections; //this file demonstratres the functionality of the furnace
using UnityEngine;

/// <summary>
/// Feeding only works while the player is inside the trigger and holding food; using it sets a
/// static flag that hunger reads once.
/// </summary>
public class furnace : MonoBehaviour
{
    public bool useallowed;
    public static bool isused = false;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Food must be held, so pressing E near the furnace empty-handed does nothing.
        if(useallowed == true && Input.GetKeyDown(KeyCode.E) && pickup.holdingFood == true)
        {
            use();
        }
    }

    private void OnTriggerEnter2D(Collider2D collision) //if the player comes in contact with the furnace 
    {
        if(collision.gameObject.name.Equals("player")) //activate boolean to use furnace if the players holding food
        {
            useallowed = true;
        }
    }
    private void OnTriggerExit2D(Collider2D collision) //if not then deactivate boolean
    {
        if (collision.gameObject.name.Equals("player"))
        {
            useallowed = false;
        }
    }
    /// <summary>
    /// Drops the held food and raises isused, which stays true until hunger clears it.
    /// </summary>
    private void use() // put into the furnace to satify hunger bar
    {
        pickup.holdingFood = false;
        isused = true;
    }
}
