// Stand-in for the Unity engine (not its code): the UI slider that the bars set.
using System;

namespace UnityEngine.UI
{
    public class Slider : Component
    {
        public float minValue, maxValue = 1;
        float current;

        // Kept between minValue and maxValue.
        public float value
        {
            get => current;
            set => current = Math.Clamp(value, minValue, maxValue);
        }
    }
}
