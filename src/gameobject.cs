/*
 * Plain class with only an empty constructor, not a MonoBehaviour.
 */
using UnityEngine;

public class gameobject
{
    public gameobject()
    {

    }
}
