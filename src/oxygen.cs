/*
 * Drains oxygen 125 points per second, adds 100 per lungs pump capped at maxoxygen, and loads
 * scene 2 at zero.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;



public class oxygen : MonoBehaviour
{
    public Slider slider;
    private float decreaseamount = 125f;
    public float value = 1000f;
    public float maxoxygen = 1000f;

    // Start is called before the first frame update
    void Start()
    {
        setmaxoxygen();
    }

    // Update is called once per frame
    void Update()
    {
        value -= decreaseamount * Time.deltaTime;
        slider.value = value;

        // lungs resets this flag every frame, so one E press adds 100 once.
        if (lungs.ispumped == true)
        {
            value += 100;
            if (value > maxoxygen)
            {
                value = maxoxygen;
            }
        }

        if (slider.value == 0)
        {
            SceneManager.LoadScene(2);
        }


    }
    public void setmaxoxygen()
    {
        // At the default 1000, a full bar empties in 8 seconds.
        slider.maxValue = maxoxygen;
        slider.value = maxoxygen;
    }

}
