/*
 * Runs a timed cutscene: three seconds after start the camera jumps to the reference position, and
 * three seconds later the Game scene loads.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Cutsceneend : MonoBehaviour
{

    public Transform Camera;
    public Transform Cameraref;
    void Start()
    {
        Invoke("cutscenecamerachange", 3f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    void cutscenecamerachange()
    {
        Camera.transform.position = Cameraref.transform.position;
        Invoke("cutsceneend", 3f);
    }

    void cutsceneend() 
    {
        SceneManager.LoadScene("Game");
    }
}
