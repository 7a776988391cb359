/*
 * Drains hunger 90 points per second, adds 700 capped at 1000 when the furnace reports food was
 * used, and loads scene 2 at zero.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class hunger : MonoBehaviour
{
    public Slider slider;
    private float decreaseamount = 90f;
    public float value = 1000f;
    
    // Start is called before the first frame update
    void Start()
    {
        setmaxhunger();
    }

    // Update is called once per frame
    void Update()
    {
        value -= decreaseamount * Time.deltaTime;
        slider.value = value;

        if(furnace.isused == true)
        {
            // Resetting the furnace flag makes each food item refill once.
            furnace.isused = false;
            value += 700f;
            if (value > 1000f)
            {
                value = 1000f;
            }
        }

        if (slider.value == 0)
        {
            // Without refills a full bar lasts about 11 seconds.
            SceneManager.LoadScene(2);
        }
    }
    public void setmaxhunger()
    {
        slider.maxValue = value;
        slider.value = value;
    }
}
