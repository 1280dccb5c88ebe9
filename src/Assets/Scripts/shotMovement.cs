/*
 * Sends the shot straight up at speed. On hitting the Player it plays a lose sound, takes one life
 * from gameManager, and then calls nextChance so that method sees the reduced count.
 */
using UnityEngine;

public class shotMovement : MonoBehaviour
{
    Rigidbody2D myRigidBody2D;
    public float speed;
    public Transform loseSound;

    void Start()
    {
        myRigidBody2D = GetComponent<Rigidbody2D>();
        myRigidBody2D.velocity = Vector2.up * speed;
    }
    void OnTriggerEnter2D(Collider2D  collision)
    {
        if(collision.gameObject.CompareTag("Player")){
            Instantiate(loseSound, new Vector3(0f,0f,0f), Quaternion.identity);
            gameManager.Instance.life -= 1;
            gameManager.Instance.nextChance();
            
        }
    }
}
