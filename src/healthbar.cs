/*
 * Drains health 75 points per second, refills 400 when the punching flag is set, and loads scene 2
 * at zero.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class healthbar : MonoBehaviour
{
    public Slider slider;
    private float decreaseamount = 75f;
    public float value = 1000f;
    // Start is called before the first frame update
    void Start()
    {
        setmaxhealth();
    }

    // Update is called once per frame
    void Update()
    {
        value -= decreaseamount * Time.deltaTime;
        slider.value = value;

        // Clearing the shared flag makes each hit refill only once.
        if (togglevisible.isHit == true)
        {
            togglevisible.isHit = false;
            value += 400f;
            if (value > 1000f)
            {
                value = 1000f;
            }
        }

        // The slider clamps value at its minimum, zero by default, so a full bar empties in about
        // 13 seconds.
        if (slider.value == 0)
        {
            SceneManager.LoadScene(2);
        }
    }
    public void setmaxhealth()
    {
        slider.maxValue = value;
        slider.value = value;
    }
}
