/*
 * Spawns one of three spike-trap prefabs, picked at random, at this object's position once when
 * the scene starts.
 */
using UnityEngine;

public class Trapgenerate : MonoBehaviour
{
    int Randomnumber;

    public GameObject Trapspikesprefab1;
    public GameObject Trapspikesprefab2;
    public GameObject Trapspikesprefab3;
    
    // Start is called before the first frame update
    void Start()
    {
       
        // Random.Range with integer arguments excludes the upper bound, so this yields 1, 2 or 3
        // with equal chance, one per switch case.
        Randomnumber = Random.Range(1, 4);
        switch (Randomnumber)
        {
            case 1:
                Instantiate(Trapspikesprefab1, transform.position, Quaternion.identity);
                break;
            case 2:
                Instantiate(Trapspikesprefab2, transform.position, Quaternion.identity);
                break;
            case 3:
                Instantiate(Trapspikesprefab3, transform.position, Quaternion.identity);
                break;

        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
