using UnityEngine;
using UnityEngine.SceneManagement;
public class Playundyne : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Loads the same Cutscenepapyrus scene as the Papyrus play button does.
    /// </summary>
    public void onclick()
    {
        SceneManager.LoadScene("Cutscenepapyrus");
    }
}
