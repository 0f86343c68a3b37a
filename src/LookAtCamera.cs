using UnityEngine;

// Billboard that turns only around its vertical axis
public class LookAtCamera : MonoBehaviour
{
    public Camera cameraToLookAt;
    
    public void Update ()
    {
        Vector3 v = cameraToLookAt.transform.position - transform.position;
        // Keep only the height difference, so the target is the camera at this object's height and
        // only yaw changes.
        v.x = v.z = 0.0f;
        transform.LookAt( cameraToLookAt.transform.position - v ); 
    }
}
