using UnityEngine;

public class NewBehaviourScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Set every frame so the cursor stays free and visible for menu clicks after mouse-look
        // locked it.
        Cursor.lockState = CursorLockMode.None;
        Cursor.visible = true;
    }
}
