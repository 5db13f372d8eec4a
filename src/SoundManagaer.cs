/*
 * Stores the master volume under the "musicVolume" PlayerPrefs key, restores it to the slider on
 * start and defaults it to 1 on first run.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SoundManagaer : MonoBehaviour
{
    [SerializeField] private Slider volumeslider;

    
    void Start()
    {
        if (!PlayerPrefs.HasKey("musicVolume"))
        {
            PlayerPrefs.SetFloat("musicVolume", 1);
            Load();
        }

        else
        {
            Load();
        }


    }

    public void ChangeVolume()
    {
        // AudioListener.volume scales all audio. It changes only here, not in Load.
        AudioListener.volume = volumeslider.value;
        Save();
    }

    public void Load()
    {
        volumeslider.value = PlayerPrefs.GetFloat("musicVolume");
    }
	
	public void Save()
    {
        PlayerPrefs.SetFloat("musicVolume", volumeslider.value);
         
    }







    // Update is called once per frame
    void Update()
    {
        
    }


}
