/*
 * Runs the menu scene: on start it keeps the screen awake, loads saved settings and plays the
 * Music object unless muted. Escape quits the application and Return opens the Game scene.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{
    public GameObject sbtn;
    public GameObject Music;
    void Start()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        StaticData.Load();
	GameObject obj = GameObject.Find("Music");
	if(StaticData.isMute == 0) obj.GetComponent<AudioSource> ().Play ();
    }
    void Update()
    {
       if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.Quit();
        }
        if (Input.GetKeyDown(KeyCode.Return))
        {
            Application.LoadLevel("Game");
        }
       
    }
    
}
