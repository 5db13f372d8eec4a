/*
 * Shows timed speech lines in two text boxes, one for the cop and one for the player.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using TMPro;

public class TextSystem : MonoBehaviour

{
    [SerializeField] private TextMeshProUGUI policebox;
    [SerializeField] private TextMeshProUGUI playerBox;

    string[] PlayerWords;




    void Start()
    {
        StartCoroutine(PlayerSay("Something"));



        

    }



    // Update is called once per frame
    void Update()
    {

    }





    /// <summary>
    /// Callers must run this with StartCoroutine. The box hides seven seconds after each call, so
    /// an earlier call can hide a newer line early.
    /// </summary>
    public IEnumerator CopSay(string line)
    {
        policebox.gameObject.SetActive(true);
        policebox.text = line;
        yield return new WaitForSeconds(7f);




        policebox.gameObject.SetActive(false);
    }


    public IEnumerator PlayerSay(string line)
    {

        playerBox.gameObject.SetActive(true);
        playerBox.text = line;
        yield return new WaitForSeconds(7f);
        playerBox.gameObject.SetActive(false);



    }







}
