using UnityEngine;
using UnityEngine.SceneManagement;
public class Cutsceneendpapyrus : MonoBehaviour
{
    public Transform Camera;
    public Transform Cameraref;
    // Start is called before the first frame update
    void Start()
    {
        // Same 3 plus 3 second timing as the other cutscene, but this one ends in the PapyrusGame
        // scene.
        Invoke("cutscenecamerachange", 3f);
    }

    void Update()
    {
        
    }
    // Cutscene Camera change
    void cutscenecamerachange()
    {
        Camera.transform.position = Cameraref.transform.position;
        Invoke("cutsceneend", 3f);
    }

    void cutsceneend()
    {
        SceneManager.LoadScene("PapyrusGame");
    }
}
