/*
 * When a collider tagged Player enters the trigger, turns RocketB off and RocketImg on, then sets
 * BlackHoleRocket and BlackHoleCam true on the two animators.
 */
using UnityEngine;
using UnityEngine.UI;

public class BlackHhole : MonoBehaviour
{

    public Animator animator;
    public Animator Cam;
    
    public GameObject RocketB;
    public GameObject RocketImg;
        


    private void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            
            RocketB.SetActive(false);
            RocketImg.SetActive(true);

            animator.SetBool("BlackHoleRocket", true);
            Cam.SetBool("BlackHoleCam", true);
            
                   

        }
    }


    
}
