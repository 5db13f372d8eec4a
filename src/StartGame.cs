/*
 * Runs the intro sequence: entroaud stops, the menu fades, and the three other sources play in
 * turn on fixed delays before the next scene loads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class StartGame : MonoBehaviour
{
    public Animator transition;
    public string LevelName;
    public CanvasGroup canvasGroup;
    public AudioSource entroaud;
    public AudioSource sirenoaud;
    public AudioSource knockaud;
    public AudioSource rollaud;
    public void LoadLevel()
    {
        StartCoroutine(LoadLevelAfterDelay());
    }

    IEnumerator LoadLevelAfterDelay()
    {
        entroaud.Stop();
        canvasGroup.alpha = 0;
        transition.SetTrigger("Start");
        yield return new WaitForSeconds(4f);
        sirenoaud.Play();
        yield return new WaitForSeconds(4f);
        knockaud.Play();
        yield return new WaitForSeconds(43f);
        rollaud.Play();
        yield return new WaitForSeconds(3f);
        // Loads 54 seconds after the call (4 + 4 + 43 + 3), taking the scene right after the
        // current one in build order.
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
}
