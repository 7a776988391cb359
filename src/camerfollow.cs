using UnityEngine;//this file tracks the camera to follow the player

/// <summary>
/// Moves the camera to the player's x and y every frame, keeping the camera's own z so it stays at
/// its viewing depth.
/// </summary>
public class camerfollow : MonoBehaviour
{

    
    
       // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        cameraTransform.position = new Vector3(playerTransform.position.x, playerTransform.position.y, cameraTransform.position.z); // the x and y of the camera will be equal to the x and y of the player 

    }
    public Transform cameraTransform;
    public Transform playerTransform;
}
