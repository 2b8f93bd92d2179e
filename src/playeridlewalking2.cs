/*
 * Walks a NavMeshAgent character back to its placed spot and turns it to its placed heading,
 * driving Animator Speed and Turn as playeridlewalking1 does. It starts at the sparkles object's
 * position with a yaw of 200, so it walks back whenever that spot is 2 or more units from home,
 * then turns to the recorded heading. Each frame also hides the sparkles once their X or Z exceeds
 * the character's by more than 5 units.
 */
using UnityEngine;

public class playeridlewalking2 : MonoBehaviour {

	private Vector3 Home;
	private Quaternion Homerot;
	private NavMeshAgent navi;
	private Animator animator;
	Quaternion startQuat;
	Quaternion endQuat;

	public GameObject sparkles;

	// Use this for initialization
	void Awake () {

		Home = transform.position;
		Home.y = 0;
		Homerot = transform.rotation;
		navi = GetComponent<NavMeshAgent>();
		animator = GetComponent<Animator>();
		// This must follow the reads above; moving first would make the sparkles' position the
		// home point.
		transform.position = sparkles.transform.position;
	}

	void Start() {

		// Runs after Awake, so Homerot keeps the placed rotation, and this yaw of 200 is turned
		// back toward it once the character is home.
		transform.eulerAngles = new Vector3 (0,200,0);

	}
	
	// Update is called once per frame
	void Update () {
		
		if(sparkles.transform.position.x > transform.position.x + 5 || sparkles.transform.position.z > transform.position.z + 5) {
			
			sparkles.active = false;
			
		}
		
		Vector3 temp = transform.position;
		temp.y = 0;
		transform.position = temp;
		
		startQuat = transform.rotation;
		
		// Distances are taken after Y is forced to 0, against a home point also at ground level.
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
