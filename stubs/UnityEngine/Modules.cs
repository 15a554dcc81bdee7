// A plain stand-in for Unity's navigation and scene modules, not Unity's code.
using System;
using System.Collections.Generic;

namespace UnityEngine.AI
{
    // No mesh: each frame it goes straight toward its destination by speed x deltaTime.
    public class NavMeshAgent : Component
    {
        public float speed = 3.5f;
        Vector3? destination;

        public void SetDestination(Vector3 target) => destination = target;

        internal void Step()
        {
            if (destination == null)
            {
                return;
            }
            var way = destination.Value - transform.position;
            float step = speed * Time.deltaTime;
            transform.position = way.magnitude <= step ? destination.Value : transform.position + way * (step / way.magnitude);
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The host's scene builders.
        public static readonly Dictionary<string, Action> builders = new();
        public static string activeScene;
        internal static string pending;

        // Takes effect at the end of the frame.
        public static void LoadScene(string sceneName) => pending = sceneName;
    }
}
