// Stand-in for Unity's navigation (UnityEngine.AI): the agent walks straight at its speed to its destination.
namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed;
        Vector3? destination;
        public bool SetDestination(Vector3 target) { destination = target; return true; }
        public void ResetPath() { destination = null; }
        void Update()
        {
            if (destination is Vector3 d) transform.position = Vector3.MoveTowards(transform.position, d, speed * Time.deltaTime);
        }
    }
}
