/*
 * Lets the player take food: while an object named player is in the trigger, pressing E sets the
 * static holdingFood flag and destroys this object.
 */
using UnityEngine;

public class pickup : MonoBehaviour
{
    public bool pickUpAllowed;
    /// <summary>
    /// Static, so furnace, lungs, togglevisible and movement read the same value; furnace clears
    /// it.
    /// </summary>
    public static bool holdingFood;
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

        if (pickUpAllowed == true && Input.GetKeyDown(KeyCode.E))
        {
            Pickup();
        }
    }

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.name.Equals("player"))
        {
            pickUpAllowed = true;
        }
    }
    private void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.name.Equals("player"))
        {
            pickUpAllowed = false;
        }
    }

    private void Pickup()
    {
        holdingFood = true;
        Destroy(gameObject);
    }
}
