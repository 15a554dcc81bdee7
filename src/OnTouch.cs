using UnityEngine;
using UnityEngine.SceneManagement;

public class OnTouch : MonoBehaviour
{
    private bool Friskinrange;
    public float range;

    
    public LayerMask Frisk;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame to detect if the frisk object hits the player, Load Scene if so
    void Update()
    {
        // Any collider on the Frisk layer within range ends the run on the lose screen at once.
        Friskinrange = Physics.CheckSphere(transform.position, range, Frisk);
       
        if (Friskinrange)
        {
            SceneManager.LoadScene("Losescreen");
        }

    }
}
