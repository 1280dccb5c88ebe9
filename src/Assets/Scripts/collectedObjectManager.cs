/*
 * When a Player-tagged object touches this pickup, it plays a bite sound, adds 100 to the shared
 * gameManager score, refreshes the score text and removes itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class collectedObjectManager : MonoBehaviour
{
    public Text scoreText;
    public Transform biteSound;
    void OnTriggerEnter2D(Collider2D  collision)
    {
        if (collision.gameObject.CompareTag("Player"))
        {
            Instantiate(biteSound, new Vector3(0f, 0f, 0f), Quaternion.identity);
            gameManager.Instance.score += 100;
            gameManager.Instance.updateScore();
            Destroy(gameObject);
        }
    }
}
