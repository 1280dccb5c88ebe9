/*
 * On start, it shows the first line of the temp score file that gameManager wrote, then deletes
 * that file. Its buttons restart at scene 1 or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.IO;
using UnityEngine.UI;

public class scenesManager : MonoBehaviour
{
    public FileStream scoreData;
    string filename = Path.Combine(Path.GetTempPath(), "scoreData.txt");
    public Text scoreText;
    private void Start() {
        scoreData = new FileStream(filename,FileMode.Open,FileAccess.Read);
        StreamReader reader = new StreamReader(scoreData);
        scoreText.text = reader.ReadLine();
        scoreData.Close();
        File.Delete(filename);
    }
    public void startGame()
    {
        SceneManager.LoadScene(1);
    }
    public void exitGame(){
        Application.Quit();
    }
}
