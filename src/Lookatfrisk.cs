using UnityEngine;

public class Lookatfrisk : MonoBehaviour
{
    public GameObject frisk;

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame to look at the Target
    void Update()
    {
        // Turns toward frisk each frame; frisk must be assigned or this throws.
        this.transform.LookAt(frisk.transform.position);
    }
}
