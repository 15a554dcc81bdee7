using UnityEngine;
using UnityEngine.SceneManagement;
public class button : MonoBehaviour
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
    /// Hooked to a UI button's click event; loads the character select scene.
    /// </summary>
    public void onclick()
    {
        SceneManager.LoadScene("Characterselect");
    }
}
