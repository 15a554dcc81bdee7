/*
 * Moves a first-person character each frame: sphere tests find the ground and a nearby target,
 * pressing E near the target loads the win scene, and the controller moves at walk or run speed
 * with jump and gravity.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerMovement : MonoBehaviour
{
    public CharacterController Controller;
    public float currentspeed = 7f;
    public  float normalspeed = 7f;
    public  float Runspeed = 14f;

    public float gravity = -5f;
    Vector3 velocity;

    public Transform GroundCheck;
    public  float grounddistance = 0.2f;
    public LayerMask frisk;
    public LayerMask groundlayer;
    bool onground;
    public float jumpstrength ;
    
    public bool inrange;
    public float friskrange;
    public GameObject catchhumanText;
    public GameObject audioplayer;
  




    // Start is called before the first frame update 
    void Start()
    {
        
    }

    // Update is called once per frame handles the player movement and gravity
    void Update()
    {
        // Here inrange still holds the previous frame's result, so the prompt is hidden one frame
        // after the target leaves range.
        if (!inrange)
        {
            catchhumanText.SetActive(false);
        }
        
        onground = Physics.CheckSphere(GroundCheck.transform.position, grounddistance, groundlayer);

        inrange = Physics.CheckSphere(transform.position, friskrange, frisk);
        if (inrange)
        {
            catchhumanText.SetActive(true);

            if (Input.GetKeyDown("e"))
            {
                SceneManager.LoadScene("Winscreen");
            }
         
        }

         if (onground && velocity.y < 0 )
                   {
                       velocity.y = -2f;
                   }
         if (onground && Input.GetKeyDown(KeyCode.Space))
         {
             // Solves v = sqrt(2·h·|g|) for jump height jumpstrength; with jumpstrength 2 and
             // gravity -5 this gives sqrt(20), about 4.47.
             velocity.y = Mathf.Sqrt(jumpstrength* -2f * gravity);

        }
            
            float x = Input.GetAxis("Horizontal");
            float z = Input.GetAxis("Vertical");
        // Speed only changes while grounded, so the run or walk speed chosen on the ground is kept
        // through the whole jump.
        if (Input.GetKey(KeyCode.LeftShift) && onground)
        {
            currentspeed = Runspeed;
        }else if(onground)
        {
            currentspeed = normalspeed;
        }
        

            Vector3 move = transform.right * x + transform.forward * z;

            Controller.Move(move * currentspeed * Time.deltaTime);

            velocity.y += gravity * Time.deltaTime;

       
        Controller.Move(velocity * Time.deltaTime);
    }
}
