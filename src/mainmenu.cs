using UnityEngine;
using UnityEngine.SceneManagement;

public class mainmenu : MonoBehaviour
{
    public int button;
    // Start is called before the first frame update
    void Start()
    {
    
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    /// <summary>
    /// A button value of 1 goes to Title; any other value, including 0, goes to PapyrusGame.
    /// </summary>
    public void whenclicked()
    {
        if (button == 1)
        {
            SceneManager.LoadScene("Title");
        }
        else
        {
            SceneManager.LoadScene("PapyrusGame");
        }
    }
}
