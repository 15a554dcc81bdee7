using UnityEngine;

public class MouseLook : MonoBehaviour
{
    public float Mousesensitivity = 1000f;
    public Transform playerbody;

    /// <summary>
    /// Starting pitch of -35 degrees tilts the view upward until the mouse moves it.
    /// </summary>
    float xrotation = -35f;

    public Transform cam;

    // Start is called before the first frame update
    void Start()
    {
        Cursor.lockState = CursorLockMode.Locked;
    }

    // Update is called once per frame for the camera direction to be controlled by the mouse as the character movement is controlled by the cursor / controller
    void Update()
    {
        // Scaled by deltaTime and sensitivity, then divided by 3 below, so 1000 acts like about
        // 333.
        float mousex = Input.GetAxis("Mouse X") * Mousesensitivity * Time.deltaTime;
        float mousey = Input.GetAxis("Mouse Y") * Mousesensitivity * Time.deltaTime;

        // Yaw turns the whole body so movement follows the view; pitch stays on the camera.
        playerbody.Rotate(Vector3.up * (mousex / 3));
         

        xrotation -= mousey / 3 ;
       
        // Clamped to plus or minus 90 degrees so the camera cannot flip over the top.
        xrotation = Mathf.Clamp(xrotation, -90f, 90f   );  
        transform.localRotation = Quaternion.Euler(xrotation, 0f, 0f);
    }
}
