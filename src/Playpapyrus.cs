using UnityEngine;
using UnityEngine.SceneManagement;
public class Playpapyrus : MonoBehaviour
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
    /// Starts the Papyrus opening cutscene, which then loads PapyrusGame.
    /// </summary>
    public void onclick()
    {
        SceneManager.LoadScene("Cutscenepapyrus");
    }
}
