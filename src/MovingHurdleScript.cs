/*
 * Moves the object 0.5 units along z each frame until it enters a "Cars"-tagged trigger at z 480
 * or more; after that it turns about y at 25 degrees per second while its y angle is at most 180.
 */
using UnityEngine;

public class MovingHurdleScript : MonoBehaviour {

	// Use this for initialization
	public bool CarOne;
	public bool CarTwo;
	public float tiltAngle = 180f;
	void Start () {
		CarOne = true;
	}
	
	// Update is called once per frame
	void Update () {
		if(CarOne)
		{
			transform.position = new Vector3(transform.position.x, transform.position.y, transform.position.z + 0.5f);
		}
		else if(!CarOne)
		{
			if(transform.rotation.eulerAngles.y <=180)
				transform.Rotate (0, 25*Time.deltaTime, 0);
		}
	}

	public void OnTriggerEnter(Collider Other)
	{
		if(Other.gameObject.tag == "Cars" )
		{
			
			if(transform.position.z >= 480)
			{
				CarOne = false;
			}
			}
		
	}
}
