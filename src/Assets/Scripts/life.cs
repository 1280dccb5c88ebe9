/*
 * Places itself at the player's start position. Each createNewPlayer call spends one of three
 * lives and spawns a fresh player copy there while lives remain, so the third call spawns nothing.
 */
using UnityEngine;

public class life : MonoBehaviour
{
    Transform myTransform;
    public Transform playerTransform;
    int lifeCounter;
    
    void Start()
    {       
        myTransform = GetComponent<Transform>();
        myTransform.position = playerTransform.position;
        lifeCounter = 3;
    }
    public void createNewPlayer(){

        lifeCounter -= 1;
        if(lifeCounter > 0){
            Instantiate(playerTransform, myTransform.position, Quaternion.identity);
        }
    }
    void Update()
    {
        
    }
}
