/*
 * Moves the object each frame to the world point under the mouse cursor, at a fixed depth from the
 * main camera.
 */
using UnityEngine;

public class FollowMouse : MonoBehaviour
{
    public bool useInitalCameraDistance;
    private float actualDistance;
    public float distance = 1f;

    // Use this for initialization
    void Start()
    {

        if (useInitalCameraDistance)
        {
            Vector3 objectToCamera = transform.position - Camera.main.transform.position;
            // Keeps only the depth along the camera's view axis; for example, an object 5 ahead
            // and 3 to the side gives 5.
            Vector3 projectedDistanceCamera = Vector3.Project(objectToCamera, Camera.main.transform.forward);
            actualDistance = projectedDistanceCamera.magnitude;
        }
        else { 
            actualDistance = distance;}

    }

    // Update is called once per frame
    void Update()
    {
        Vector3 mousePosition = Input.mousePosition;
        mousePosition.z = actualDistance;
        transform.position = Camera.main.ScreenToWorldPoint(mousePosition);

    }
}
