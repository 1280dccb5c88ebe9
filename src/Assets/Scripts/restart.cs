/*
 * Button handlers: startGame loads scene 1 and exitGame quits the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class restart : MonoBehaviour
{

    public void startGame()
    {
        SceneManager.LoadScene(1);
    }
    public void exitGame(){
        Application.Quit();
    }
}
