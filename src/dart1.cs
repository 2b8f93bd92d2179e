/*
 * Lets the player throw up to three darts at a board while standing on a throw line, and prints
 * the board segment each dart lands in. Update runs a small cycle: holding the right button on the
 * line shows the held dart, and a left click spawns a flying copy and marks it thrown. While a
 * dart is thrown, a short line ahead of the copy is tested each frame until it hits something. The
 * counter indexes the throws array and also counts the darts used, so it ties readying, spawning
 * and scoring together.
 */
using UnityEngine;

public class dart1 : MonoBehaviour {

	public GameObject theDart;
	private bool throwready;
	public GameObject throwdart;
	/// <summary>
	/// One slot per dart; counter selects the slot, and the counter &lt; 3 check before readying
	/// keeps new throws at indexes 0 to 2.
	/// </summary>
	private GameObject[] throws = new GameObject[3];
	private Object pat;
	/// <summary>
	/// Counts darts that were scored or missed; it is only ever increased, so once it reaches 3 no
	/// further dart can be readied.
	/// </summary>
	private int counter;
	/// <summary>
	/// True from a throw until its flight ends, and blocks readying another dart meanwhile.
	/// </summary>
	private bool thrown;
	private Vector3 dartstart;
	private Vector3 dartend;
	private RaycastHit dartHitInfo;
	private RaycastHit playerHitInfo;

	/// <summary>
	/// The player counts as on the line only when the downward ray from this object first hits this
	/// object's collider.
	/// </summary>
	public GameObject thethrowline;
	
	/// <summary>
	/// Each board segment is its own object, and a hit is matched by comparing colliders, so each
	/// field needs the segment object that carries the segment's collider.
	/// </summary>
	public GameObject normal1;
	public GameObject normal2;
	public GameObject normal3;
	public GameObject normal4;
	public GameObject normal5;
	public GameObject normal6;
	public GameObject normal7;
	public GameObject normal8;
	public GameObject normal9;
	public GameObject normal10;
	public GameObject normal11;
	public GameObject normal12;
	public GameObject normal13;
	public GameObject normal14;
	public GameObject normal15;
	public GameObject normal16;
	public GameObject normal17;
	public GameObject normal18;
	public GameObject normal19;
	public GameObject normal20;
	
	public GameObject double1;
	public GameObject double2;
	public GameObject double3;
	public GameObject double4;
	public GameObject double5;
	public GameObject double6;
	public GameObject double7;
	public GameObject double8;
	public GameObject double9;
	public GameObject double10;
	public GameObject double11;
	public GameObject double12;
	public GameObject double13;
	public GameObject double14;
	public GameObject double15;
	public GameObject double16;
	public GameObject double17;
	public GameObject double18;
	public GameObject double19;
	public GameObject double20;
	
	public GameObject triple1;	
	public GameObject triple2;
	public GameObject triple3;
	public GameObject triple4;
	public GameObject triple5;
	public GameObject triple6;
	public GameObject triple7;
	public GameObject triple8;
	public GameObject triple9;
	public GameObject triple10;
	public GameObject triple11;
	public GameObject triple12;
	public GameObject triple13;
	public GameObject triple14;
	public GameObject triple15;
	public GameObject triple16;
	public GameObject triple17;
	public GameObject triple18;
	public GameObject triple19;
	public GameObject triple20;
	
	public GameObject outerbull;
	public GameObject doublebull;

	// Use this for initialization
	void Awake (){	
		// The held dart stays hidden until the right button is pressed on the throw line.
		theDart.active = false;


	}
	
	// Update is called once per frame
	void Update () {

		// Refreshed every frame so that both the readying check and the hiding check below use the
		// current footing.
		Physics.Raycast(transform.position, -transform.up, out playerHitInfo);

		if(Input.GetMouseButtonDown(1) && thrown == false && counter < 3 && playerHitInfo.collider == thethrowline.collider) {

			theDart.active = true;
			throwready = true;

		}

		// Releasing the button or stepping off the line cancels a readied dart, even mid-aim.
		if(Input.GetMouseButtonUp(1) || playerHitInfo.collider != thethrowline.collider) {
			
			theDart.active = false;
			throwready = false;
		}
				
		// A left click does nothing unless a dart was readied during this hold.
		if(Input.GetMouseButtonDown(0) && throwready) {
						
			// The flying copy takes the held dart's position and rotation, and is kept in the
			// current slot so the flight checks below can track it.
			throws[counter] = Instantiate(throwdart, theDart.transform.position, theDart.transform.rotation) as GameObject;
			// The impulse has magnitude 1 because transform.up is a unit vector, and it points
			// along the dart's own down axis, which is therefore its direction of flight.
			throws[counter].rigidbody.AddForce(-throws[counter].transform.up, ForceMode.Impulse);
			theDart.active = false;
			throwready = false;
			// Hiding the held dart and setting thrown here means the next frames run the flight
			// checks until the dart lands or misses.
			thrown = true;
			
		}
	
		// Runs every frame while a dart is in flight and stops once a hit is found or nothing lies
		// ahead, so each dart is scored once.
		if(thrown == true) {

			// The test line starts 0.19 units below the dart's position in world Y.
			dartstart = new Vector3 (throws[counter].transform.position.x, throws[counter].transform.position.y - 0.19f, throws[counter].transform.position.z);
			// It ends one unit further along the dart's down axis. Example: a dart at (0, 1.5, 2)
			// with down axis (0, 0, 1) tests from (0, 1.31, 2) to (0, 1.31, 3).
			dartend = new Vector3 (throws[counter].transform.position.x - throws[counter].transform.up.x  * 1, throws[counter].transform.position.y - 0.19f - throws[counter].transform.up.y * 1 , throws[counter].transform.position.z - throws[counter].transform.up.z  * 1);
		
			if(Physics.Linecast(dartstart, dartend, out dartHitInfo)) {

				// The collider is printed for every hit, including hits on objects that match none
				// of the segment fields below.
				print(dartHitInfo.collider);

				// Zeroing the velocity stops the dart where the hit was found.
				throws[counter].rigidbody.velocity = new Vector3(0f, 0f, 0f);
				thrown = false;
				// Advancing the counter here leaves the scored dart in its slot and points the
				// next throw at a fresh slot.
				counter += 1;
				
				// The segment checks are independent ifs, so the hit collider is compared against
				// every field in turn.
				if(dartHitInfo.collider == outerbull.collider) {

					print("You hit outer bull");

				} if(dartHitInfo.collider == doublebull.collider) {
						
					print("You hit double bull - good job");
				}
				
				if(dartHitInfo.collider == normal1.collider) {
					
					print("You hit normal 1");
				}
				
				if(dartHitInfo.collider == normal2.collider) {
					
					print("You hit normal 2");
				}
				
				if(dartHitInfo.collider == normal3.collider) {
					
					print("You hit normal 3");
				}

				if(dartHitInfo.collider == normal4.collider) {
					
					print("You hit normal 4");
				}

				if(dartHitInfo.collider == normal5.collider) {
					
					print("You hit normal 5");
				}

				if(dartHitInfo.collider == normal6.collider) {
					
					print("You hit normal 6");
				}

				if(dartHitInfo.collider == normal7.collider) {
					
					print("You hit normal 7");
				}

				if(dartHitInfo.collider == normal8.collider) {
					
					print("You hit normal 8");
				}

				if(dartHitInfo.collider == normal9.collider) {
					
					print("You hit normal 9");
				}

				if(dartHitInfo.collider == normal10.collider) {
					
					print("You hit normal 10");
				}

				if(dartHitInfo.collider == normal11.collider) {
					
					print("You hit normal 11");
				}

				if(dartHitInfo.collider == normal12.collider) {
					
					print("You hit normal 12");
				}

				if(dartHitInfo.collider == normal13.collider) {
					
					print("You hit normal 13");
				}

				if(dartHitInfo.collider == normal14.collider) {
					
					print("You hit normal 14");
				}

				if(dartHitInfo.collider == normal15.collider) {
					
					print("You hit normal 15");
				}

				if(dartHitInfo.collider == normal16.collider) {
					
					print("You hit normal 16");
				}

				if(dartHitInfo.collider == normal17.collider) {
					
					print("You hit normal 17");
				}

				if(dartHitInfo.collider == normal18.collider) {
					
					print("You hit normal 18");
				}

				if(dartHitInfo.collider == normal19.collider) {
					
					print("You hit normal 19");
				}

				if(dartHitInfo.collider == normal20.collider) {
					
					print("You hit normal 20");
				}

				// Double ring segments, checked the same way as the single segments above.
				if(dartHitInfo.collider == double1.collider) {
					
					print("You hit double 1");
				}
				
				if(dartHitInfo.collider == double2.collider) {
					
					print("You hit double 2");
				}
				
				if(dartHitInfo.collider == double3.collider) {
					
					print("You hit double 3");
				}

				if(dartHitInfo.collider == double4.collider) {
					
					print("You hit double 4");
				}

				if(dartHitInfo.collider == double5.collider) {
					
					print("You hit double 5");
				}

				if(dartHitInfo.collider == double6.collider) {
					
					print("You hit double 6");
				}

				if(dartHitInfo.collider == double7.collider) {
					
					print("You hit double 7");
				}
				
				if(dartHitInfo.collider == double8.collider) {
					
					print("You hit double 8");
				}
				
				if(dartHitInfo.collider == double9.collider) {
					
					print("You hit double 9");
				}

				if(dartHitInfo.collider == double10.collider) {
					
					print("You hit double 10");
				}

				if(dartHitInfo.collider == double11.collider) {
					
					print("You hit double 11");
				}

				if(dartHitInfo.collider == double12.collider) {
					
					print("You hit double 12");
				}

				if(dartHitInfo.collider == double13.collider) {
					
					print("You hit double 13");
				}

				if(dartHitInfo.collider == double14.collider) {
					
					print("You hit double 14");
				}

				if(dartHitInfo.collider == double15.collider) {
					
					print("You hit double 15");
				}

				if(dartHitInfo.collider == double16.collider) {
					
					print("You hit double 16");
				}

				if(dartHitInfo.collider == double17.collider) {
					
					print("You hit double 17");
				}

				if(dartHitInfo.collider == double18.collider) {
					
					print("You hit double 18");
				}

				if(dartHitInfo.collider == double19.collider) {
					
					print("You hit double 19");
				}

				if(dartHitInfo.collider == double20.collider) {
					
					print("You hit double 20");
				}


		
			 	
				// Triple ring segments, checked last in the same way.
				if(dartHitInfo.collider == triple1.collider) {
					
					print("You hit triple 1");
				}

				if(dartHitInfo.collider == triple2.collider) {
					
					print("You hit triple 2");
				}

				if(dartHitInfo.collider == triple3.collider) {
					
					print("You hit triple 3");
				}

				if(dartHitInfo.collider == triple4.collider) {
					
					print("You hit triple 4");
				}

				if(dartHitInfo.collider == triple5.collider) {
					
					print("You hit triple 5");
				}

				if(dartHitInfo.collider == triple6.collider) {
					
					print("You hit triple 6");
				}

				if(dartHitInfo.collider == triple7.collider) {
					
					print("You hit triple 7");
				}

				if(dartHitInfo.collider == triple8.collider) {
					
					print("You hit triple 8");
				}

				if(dartHitInfo.collider == triple9.collider) {
					
					print("You hit triple 9");
				}

				if(dartHitInfo.collider == triple10.collider) {
					
					print("You hit triple 10");
				}

				if(dartHitInfo.collider == triple11.collider) {
					
					print("You hit triple 11");
				}

				if(dartHitInfo.collider == triple12.collider) {
					
					print("You hit triple 12");
				}

				if(dartHitInfo.collider == triple13.collider) {
					
					print("You hit triple 13");
				}

				if(dartHitInfo.collider == triple14.collider) {
					
					print("You hit triple 14");
				}

				if(dartHitInfo.collider == triple15.collider) {
					
					print("You hit triple 15");
				}

				if(dartHitInfo.collider == triple16.collider) {
					
					print("You hit triple 16");
				}

				if(dartHitInfo.collider == triple17.collider) {
					
					print("You hit triple 17");
				}

				if(dartHitInfo.collider == triple18.collider) {
					
					print("You hit triple 18");
				}

				if(dartHitInfo.collider == triple19.collider) {
					
					print("You hit triple 19");
				}

				if(dartHitInfo.collider == triple20.collider) {
					
					print("You hit triple 20");
				}
			} else if(!Physics.Raycast(dartstart, -throws[counter].transform.up, out dartHitInfo)) {

				// Nothing lies anywhere ahead, so the dart has missed: its flight ends unscored and
				// the next dart can be readied.
				thrown = false;
				// A miss still uses up one of the three darts.
				counter += 1;
			}
		}
	}
}
