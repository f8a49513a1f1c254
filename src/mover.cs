using UnityEngine;

public class mover : MonoBehaviour
{
    public Transform target;
    public float speed;
    // Update is called once per frame
    void Update()
    {
        // Moves at most speed units per second toward target and stops exactly on it without
        // overshooting.
        float step = speed * Time.deltaTime;
        transform.position = Vector3.MoveTowards(transform.position, target.position, step);
    }
}
