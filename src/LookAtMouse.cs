/*
 * Turns the object toward the point where the mouse ray meets a horizontal plane at the object's
 * height.
 */
using UnityEngine;

public class LookAtMouse : MonoBehaviour
{
    public float speed;
    void FixedUpdate()
    {
        Plane plane = new Plane(Vector3.up, transform.position);
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        float point = 0f;

        // No turn happens when the ray misses the plane, for example when it runs parallel to it.
        if (plane.Raycast(ray, out point))
        {
            Vector3 target = ray.GetPoint(point);
            Quaternion rotation = Quaternion.LookRotation(target - transform.position);
            transform.rotation = Quaternion.Slerp(transform.rotation, rotation, speed * Time.deltaTime);
        }
    }

}
