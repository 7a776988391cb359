using System.Collections; //source of player controls
using UnityEngine;

/// <summary>
/// Input is read in Update and physics is applied in FixedUpdate; movementInputDirection carries
/// the value between them.
/// </summary>
public class movement : MonoBehaviour
{
    private float movementInputDirection; //this file will dictate the movement of the player 

    private bool isFacingRight;
    private bool isGrounded;
    private bool canJump;
    
    private Rigidbody2D rb;

    private Animator anim;

    public float movementSpeed = 5f;
    public float jumpForce = 16f;
    public float GroundCheckRadius;

    public Transform GroundCheck;

    public LayerMask whatIsGround; 

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent <Rigidbody2D>();
        anim = GetComponent<Animator>();
    }

    // Update is called once per frame
    void Update()
    {
        // Input runs before the jump check, so Jump uses canJump from the previous frame.
        CheckInput();
        CheckMovementDirection();
        CheckIfCanJump();

        // Animation is chosen every frame from the shared holdingFood flag, so it always matches
        // whether food is carried.
        if (pickup.holdingFood == true)
        {
            anim.Play("hold");
        }
        else anim.Play("idle");
    }
    
    private void FixedUpdate()
    {
        ApplyMovement();
        CheckSurroundings();
    }

    private void CheckIfCanJump()//this function determines if the player is grounded and the velocity is less than or equal to zero to prevent infinite jumps
    {
        // A non-positive vertical velocity stops a second jump during the rise while the ground
        // circle still overlaps.
        if (isGrounded && rb.velocity.y <= 0)
        {
            canJump = true;
        }
        else canJump = false;
    }

    private void CheckSurroundings() //check if the player is standing on the ground to apply grounded condition
    {
        // True when any collider on whatIsGround lies within GroundCheckRadius of GroundCheck.
        isGrounded = Physics2D.OverlapCircle(GroundCheck.position, GroundCheckRadius, whatIsGround);
    }

    private void CheckInput()//detect the players inputs 
    {
        // GetAxisRaw gives -1, 0 or 1 with no smoothing, so speed changes right away.
        movementInputDirection = Input.GetAxisRaw("Horizontal"); //horizontal movement controlled by the user
        if (Input.GetButtonDown("Jump"))
        {
            Jump();
        }

    }

    private void ApplyMovement()//apply movement to the rigidbody 2d
    {
        // Only x is overwritten, which keeps gravity and jump velocity on y.
        rb.velocity = new Vector2(movementSpeed * movementInputDirection, rb.velocity.y); 
    }

    private void CheckMovementDirection()//to check whether the player needs to turn around
    {
        if (isFacingRight && movementInputDirection < 0)
        {
            Flip();
        }

        else
        if (!isFacingRight && movementInputDirection > 0)
        {
            Flip();
        }
    }

    private void Flip() //rotate the player to face the movement direction
    {
        isFacingRight = !isFacingRight;
        // Turns the body 180 degrees about y, which mirrors the sprite and its child transforms
        // too.
        transform.Rotate(0f, 180f, 0f);
    }

    private void Jump()//appy and up velocity if the player is grounded
    {
        if (canJump)
        {
            // Sets the upward velocity directly, so the jump height does not depend on the current
            // fall speed.
            rb.velocity = new Vector2(rb.velocity.x, jumpForce);
        }
    }

    private void OnDrawGizmos() //draw the ground check circle in the editor
    {
        Gizmos.DrawWireSphere(GroundCheck.position, GroundCheckRadius);
    }
}
