/*
 * Fades out the menu and loads the scene two places earlier in the build order once the transition
 * animation has had four seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;


public class BacktoTitle : MonoBehaviour

{
    public Animator transition;
    public string LevelName;
    public CanvasGroup canvasGroup;
    public AudioSource entroaud2;
    public void LoadLevel()
    {
        StartCoroutine(LoadLevelAfterDelay());
    }

    IEnumerator LoadLevelAfterDelay()
    {
        canvasGroup.alpha = 0;
        transition.SetTrigger("Start");
        yield return new WaitForSeconds(4f);
        // The target depends on build order: for example, active index 3 loads scene 0.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex - 2);
    }
}
