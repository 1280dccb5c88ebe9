/*
 * Destroys its own GameObject dTime seconds after it starts.
 */
using UnityEngine;

public class shotDestroy : MonoBehaviour
{
    public float dTime; 
    void Start()
    {
        Destroy(gameObject,dTime);
    }

    void Update()
    {
        
    }
}
