/*
 * Runs the title screen: on start it begins a blink loop on Eyes and hops the "plate" object into
 * place. It also starts the shared "BGS" music if it is not already playing. Next loads the
 * following scene, and R and M open store pages in the browser.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
public class MainMenu : MonoBehaviour
{
    public GameObject Eyes;
    // Use this for initialization
    void Start()
    {

        StartCoroutine(Ankhain());

        GameObject.Find("plate").transform.DOLocalJump(new Vector2(-1.4f, 1.72f), 1f, 1, 1f, false).SetDelay(0.5f);

        // Checking isPlaying keeps music that is already running from restarting at its beginning.
        if (GameObject.Find("BGS").GetComponent<AudioSource>().isPlaying == false)
        {
            GameObject.Find("BGS").GetComponent<AudioSource>().Play();

        }


    }

    IEnumerator Ankhain()
    {
        // Each pass blinks twice over 0.5 + 0.6 + 0.7 + 1 = 2.8 seconds, so 100000 passes last
        // about 78 hours.
        for (int i = 0; i < 100000; i++)
        {
            yield return new WaitForSeconds(.5f);
            Eyes.SetActive(false);
            yield return new WaitForSeconds(.6f);
            Eyes.SetActive(true);
            yield return new WaitForSeconds(.7f);
            Eyes.SetActive(false);
            yield return new WaitForSeconds(1f);
            Eyes.SetActive(true);

        }

    }

    void Next()
    {
        Application.LoadLevel(Application.loadedLevel + 1);
    }

    void R()
    {

        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.slime.maker");

    }

    void M()
    {

        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");

    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
