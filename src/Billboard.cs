using UnityEngine;

public class Billboard : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        // Faces the camera, then the 180 flip turns the front outward; the yaw copy keeps the
        // sprite upright.
        transform.LookAt(GameObject.Find("Main Camera").transform);
        transform.Rotate(0, 180f, 0);
        var eul = GameObject.Find("Main Camera").transform.eulerAngles;
        eul.x = 0;
        eul.z = 0;
        transform.eulerAngles = eul;
    }
}
