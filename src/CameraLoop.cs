/*
 * Any collider entering the trigger moves the camera object to one fixed position and logs a
 * message.
 */
using UnityEngine;

public class CameraLoop : MonoBehaviour
{
    public GameObject camera;
    
       private void OnTriggerEnter(Collider other)
    {
        camera.transform.position = new Vector3(0.38f,131.4f, -10);
        Debug.Log("dasdasd");
        
    }

   
    
}
