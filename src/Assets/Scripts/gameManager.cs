/*
 * Holds game state that other scripts reach through Instance: score, remaining lives and their
 * sprite. At zero lives it writes the score to a temp file before loading scene 2.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.IO;

public class gameManager : MonoBehaviour
{
    public static gameManager Instance;
    public int score;
    public int life = 3;
    public Text scoreText;
    public Transform outch;
    public SpriteRenderer lifeSR;
    public Sprite life1;
    public Sprite life2;
    string filename = Path.Combine(Path.GetTempPath(), "scoreData.txt");


    private void Awake()
    {
        // The first instance to wake becomes Instance, and any later one destroys its own
        // GameObject.
        if(Instance == null)
            Instance = this;
        else if(Instance != this)
            Destroy(gameObject);

    }
    public void updateScore()
    {
        scoreText.text = score.ToString();
    }
    public void nextChance(){
    if (this.life == 0)
        {
            File.WriteAllText(filename, score.ToString());
            SceneManager.LoadScene(2);
        }
        else
        {
            Instantiate(outch, new Vector3(0f, 0f, 0f), Quaternion.identity);
        }
        // Any life count other than 2 shows the life1 sprite.
        if(this.life == 2){
          lifeSR.sprite = life2;
          
        }
        else{
          lifeSR.sprite = life1;
        }
    }


}
