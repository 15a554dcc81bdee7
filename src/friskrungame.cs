using UnityEngine;
using UnityEngine.AI;

public class friskrungame : MonoBehaviour
{
    NavMeshAgent Agent;
    Vector3 destpoint;

    [SerializeField] LayerMask groundlayer;

    public GameObject target;
  
    // Start is called before the first frame update
    void Start()
    {
        Agent = GetComponent<NavMeshAgent>();
    }

    // Update is called once per frame
    void Update()
    {
        // Re-targets every frame so the agent keeps tracking a moving target through the level.
        Agent.SetDestination(target.transform.position);
    }
}
