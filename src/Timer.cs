/*
 * Counts timeLeft down from 150 by one each second and copies it into GameManager.timecheck.
 * Stopped is read only once, when the coroutine starts, and if it is true then, no countdown runs.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

public class Timer : MonoBehaviour
{
    bool stoped;
    public int timeLeft = 150;


    void Start()
    {
        StartCoroutine("LoseTime");
        Time.timeScale = 1;
        stoped = false;
    }
    void Update()
    {

        if (!GameManager.Instance.Stopped)
        {
        }
    }


    IEnumerator LoseTime()
    {
        if (!GameManager.Instance.Stopped)
        {

            while (true)
            {

                yield return new WaitForSeconds(1);
                timeLeft--;

                GameManager.Instance.timecheck = timeLeft;


            }
        }
    }
}
