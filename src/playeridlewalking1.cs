/*
 * Keeps a NavMeshAgent character at its starting spot and facing, and drives the Animator's Speed
 * and Turn floats to match. Each Update flattens the position to Y 0 and walks the character home
 * while it is 2 or more units away. Once within 2 units, it steps the yaw toward the home yaw by
 * up to 2 degrees per frame, and turnAnim sets Turn from that frame's change in yaw.
 */
using UnityEngine;

public class playeridlewalking1 : MonoBehaviour {

	private Vector3 Home;
	private Quaternion Homerot;
	private NavMeshAgent navi;
	private Animator animator;
	Quaternion startQuat;
	Quaternion endQuat;

	// Use this for initialization
	void Start () {
	
		Home = transform.position;
		Home.y = 0;
		Homerot = transform.rotation;
		navi = GetComponent<NavMeshAgent>();
		animator = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () {

		Vector3 temp = transform.position;
		temp.y = 0;
		transform.position = temp;
		
		startQuat = transform.rotation;
		
		if(Vector3.Distance(Home, transform.position) >= 2.0f){
			
			navi.Resume();
			navi.SetDestination(Home);
			animator.SetFloat("Speed", 0.2f);
		}
		
		if(Vector3.Distance(Home, transform.position) < 2.0f) {
			
			navi.Stop();	
		}
		
		Vector3 pcurrentrot = transform.rotation.eulerAngles;
		Vector3 pOrigrot = Homerot.eulerAngles;

		if(Vector3.Distance(Home, transform.position) < 2.0f) {

			// A yaw more than 2 degrees either side of home counts as off-heading; within that
			// band the character idles.
			if(pcurrentrot.y > pOrigrot.y + 2.0f || pcurrentrot.y < pOrigrot.y - 2.0f) {

				float npcy = Mathf.MoveTowardsAngle(transform.eulerAngles.y, Homerot.eulerAngles.y, 2f);
				transform.eulerAngles = new Vector3(transform.eulerAngles.x, npcy, transform.eulerAngles.z);
				
				animator.SetFloat("Speed", 0);

				endQuat = transform.rotation;
				
				turnAnim(startQuat, endQuat);

			} else if(Vector3.Distance(Home, transform.position) < 2.0f) {
				
				animator.SetFloat("Speed", 0);
				animator.SetFloat("Turn", 0);
			}
		}
	}

	private bool turnAnim(Quaternion startRotation, Quaternion endRotation) {

		Vector3 curr = startRotation.eulerAngles;
		Vector3 endrot = endRotation.eulerAngles;

		bool turnIt = true;

		// Example: a yaw of 90 stepping to 88 gives 90 > 89, so Turn is -1; a change of 1 degree
		// or less sets Turn to 0 and returns false.
		if(curr.y >= endrot.y - 1 && curr.y <= endrot.y + 1) {
			
			animator.SetFloat("Turn", 0);
			turnIt = false;
			
		} else if(curr.y > endrot.y + 1) {
			
			animator.SetFloat("Turn", -1);
			turnIt = true;
			
		} else if(curr.y < endrot.y - 1) {
			
			animator.SetFloat("Turn", 1);
			turnIt = true;	
		} return turnIt;
	}
}
