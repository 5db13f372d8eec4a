/*
 * Fades out the menu and, after the four-second transition, loads the scene two places after the
 * current one in build order, for example from index 0 to index 2.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Tocredits : MonoBehaviour
{

    public Animator transition;
    public string LevelName;
    public CanvasGroup canvasGroup;
    public AudioSource entroaud;
    public void LoadLevel()
    {
        StartCoroutine(LoadLevelAfterDelay());
    }

    IEnumerator LoadLevelAfterDelay()
    {
        canvasGroup.alpha = 0;
        transition.SetTrigger("Start");
        yield return new WaitForSeconds(4f);
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 2);
    }


}
