using UnityEngine;


public class spawner : MonoBehaviour
{
    public GameObject food;
    public bool foodspawned = false;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Searches by name, so only instantiated copies named food(Clone) count; any other food
        // object is ignored.
        if (GameObject.Find("food(Clone)")) //if the food gameobject is destroyed set the food spawned to false to replace it
        {
            foodspawned = true;
        }
        else foodspawned = false;

        
            
        if(foodspawned == false) //if the food is false spawn in a new food from the prefab
        {
            // Exactly one copy is kept alive; the new one appears on the frame after the old one
            // is gone.
            Instantiate(food);
            
        }
    }
}
