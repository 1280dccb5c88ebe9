/*
 * Fires a shot from this object's position repeatedly. The first delay and the interval are each
 * picked once, at random, between 1 and 3 seconds.
 */
using UnityEngine;

public class gunBehavior : MonoBehaviour
{
    Transform myTransform;
    float startTime;
    float spaceTime;
    public Transform shot;
    void Start()
    {
        myTransform = GetComponent<Transform>();
        startTime = Random.Range(1f,3f); 
        spaceTime = Random.Range(1f,3f);   
        // The string must match the Shut method's name.
        InvokeRepeating("Shut",startTime,spaceTime);
    }
    void Update()
    {
       
        
    }
    void Shut(){
         Instantiate(shot, myTransform.position, Quaternion.identity);
    }
}
