/*
 * Pulses the object's scale along a sine wave around scale, multiplied by transisitionState, and
 * eases toward that target by at most 10 units per second.
 */
using UnityEngine;


public class loopScale : MonoBehaviour{
	
	public float speed;
	public float count;
	public Vector3 scale;
	
	private Transform thisTransform;
	
	public float transisitionState = 1.0f;

	void Start () {
		thisTransform = transform;
	}
	
	void Update (){
		
		count += speed * Time.deltaTime;
		
		float offset = Mathf.Sin(count);
		
		Vector3 newScale = ( scale + new Vector3(offset, offset, offset) ) * transisitionState;		
		thisTransform.localScale = Vector3.MoveTowards(thisTransform.localScale, newScale, Time.deltaTime * 10);
		
	}
}
