/*
 * Turns this object toward target in LateUpdate, after other Update calls have moved it. It does
 * nothing while target is unassigned.
 */
using UnityEngine;

[AddComponentMenu("Camera-Control/Smooth Look At CS")]

public class lookat : MonoBehaviour {
	
	public Transform target;
	
	public float damping = 6.0f;
	
	public bool smooth = true;
	
	public float minDistance = 10.0f;
	
	public string property = string.Empty;
	
	private Color color;

    private Transform _myTransform;
	
	float alpha = 1;

	void Awake () {

        _myTransform = transform;
    }

    // Use this for initialization
    void Start () {
		
	}
    
	
	// Update is called once per frame
	void Update () {
		
	}

	void LateUpdate () {
		if (target) {
			if (smooth)
			{
				// Look at and dampen the rotation
				Quaternion rotation = Quaternion.LookRotation(target.position - _myTransform.position);
				// Each frame Slerp covers deltaTime × damping of the remaining angle. At 60 fps
				// with damping 6 that is 0.1, so a tenth of the angle each frame.
				_myTransform.rotation = Quaternion.Slerp(_myTransform.rotation, rotation, Time.deltaTime * damping);

				
			}
			else 
			{
				// Just lookat
				_myTransform.rotation = Quaternion.FromToRotation (-Vector3.forward, (target.position - _myTransform.position).normalized);
				// The rotation above aims the object's -Z axis, not +Z, at the target. alpha then
				// eases toward 0 inside minDistance and toward 1 outside it, at rate deltaTime ×
				// 2.
				float distance = Vector3.Distance(target.position,_myTransform.position);
				if (distance < minDistance)
				{
					alpha =  Mathf.Lerp(alpha, 0, Time.deltaTime * 2.0f);
				}
				else
				{
					alpha =  Mathf.Lerp(alpha, 1, Time.deltaTime * 2.0f);
				}
				
			}
		}
	}
}
