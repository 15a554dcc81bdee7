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
    /// Starts the Undyne route's opening cutscene, which then loads Game.
    /// </summary>
    public void onclick()
    {
        SceneManager.LoadScene("Cutscene");
    }
}
