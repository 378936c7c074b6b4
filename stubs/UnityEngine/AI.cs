// Stand-in for the Unity engine: a navigation agent without a navigation mesh. After SetDestination
// it moves its object straight toward the destination at speed units per second.
namespace UnityEngine.AI
{
	public class NavMeshAgent : Behaviour
	{
		public float speed;
		Vector3 destination;
		bool hasDestination;

		public bool SetDestination(Vector3 target)
		{
			destination = target;
			hasDestination = true;
			return true;
		}

		internal void Move()
		{
			Vector3 to = destination - transform.position;
			float distance = to.magnitude;
			float step = speed * Time.deltaTime;
			if (hasDestination && distance > 0f) {
				transform.position = distance <= step ? destination : transform.position + to * (step / distance);
			}
		}
	}
}
