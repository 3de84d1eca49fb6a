/*
 * Runs the level-selection screen. Start shows a top banner ad and unlocks frames 1 to 3 when
 * their PlayerPrefs flag equals 1, by enabling the frame's button and destroying its black cover.
 * It also lowers the shared BGS music to 0.3. RR slides moveparent in steps of 10 along x and
 * shows the one Activeness marker that matches the new position. SelectBtn records the chosen
 * scene number on LoadingScene as it loads the loading scene, and Escape returns to scene 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using DG.Tweening;
using elnerex_namespace;
using tk2dRuntime.TileMap;
using tk2dRuntime;
public class SelectionScript : MonoBehaviour
{
	public GameObject[] Frames;
	public GameObject[] Activeness;
	int A,B;
	public GameObject moveparent;

	float TempXPos;
    // Use this for initialization
    void Start()
    {
        ElneRex.ShowAddBanner(ElneRex.BannerPosition.Top);
        // GetInt returns 0 for a missing key, so a frame stays locked until its flag has been
        // saved as 1.
        if (PlayerPrefs.GetInt("Val1") == 1)
        {
            GameObject.Find("frame1").GetComponent<tk2dButton>().enabled = true;
            Destroy(GameObject.Find("Black1"));
        }
        if (PlayerPrefs.GetInt("Val2") == 1)
        {
            GameObject.Find("frame2").GetComponent<tk2dButton>().enabled = true;
            Destroy(GameObject.Find("Black2"));
        }
        if (PlayerPrefs.GetInt("Val3") == 1)
        {
            GameObject.Find("frame3").GetComponent<tk2dButton>().enabled = true;
            Destroy(GameObject.Find("Black3"));
        }

        GameObject.Find("BGS").GetComponent<AudioSource>().volume = 0.3f;


    }

	/// <summary>
	/// direction 1 moves the strip 10 units left and direction 2 moves it 10 units right, keeping x
	/// between 0 and -30.
	/// </summary>
	void RR(int direction)
	{

		elnerex_namespace.elnerex.click ();

		if (direction == 1) {

			// The guard is checked before the step, so from x = -20 one more press reaches -30 and
			// the next press is ignored.
			if (moveparent.transform.position.x > -30) {


				TempXPos = moveparent.transform.position.x;

				TempXPos -= 10f;

				moveparent.transform.position = new Vector2 (TempXPos, moveparent.transform.position.y);




				// These are exact float comparisons, so only positions of exactly 0, -10, -20 or
				// -30 change the markers, and any other x leaves them as they were. Example:
				// moving left from -10 gives -20, so only Activeness[2] is shown.
				if (moveparent.transform.position.x == 0f) {

					Activeness [0].SetActive (true);
					Activeness [1].SetActive (false);
					Activeness [2].SetActive (false);
					Activeness [3].SetActive (false);

				}					


				if (moveparent.transform.position.x == -10f) {

					Activeness [0].SetActive (false);
					Activeness [1].SetActive (true);
					Activeness [2].SetActive (false);
					Activeness [3].SetActive (false);

				}	

				if (moveparent.transform.position.x == -20f) {

					Activeness [0].SetActive (false);
					Activeness [1].SetActive (false);
					Activeness [2].SetActive (true);
					Activeness [3].SetActive (false);

				}	


				if (moveparent.transform.position.x == -30f) {
					
					Activeness [0].SetActive (false);
					Activeness [1].SetActive (false);
					Activeness [2].SetActive (false);
					Activeness [3].SetActive (true);

				}	





			}
		
			
		} else if (direction == 2) {

			// Moving right stops at 0: from -10 a press gives 0 and shows only Activeness[0], and
			// from 0 nothing happens.
			if (moveparent.transform.position.x < 0) {

				TempXPos = moveparent.transform.position.x;

				TempXPos += 10f;

				moveparent.transform.position = new Vector2 (TempXPos, moveparent.transform.position.y);

				if (moveparent.transform.position.x == 0f) {

					Activeness [0].SetActive (true);
					Activeness [1].SetActive (false);
					Activeness [2].SetActive (false);
					Activeness [3].SetActive (false);

				}					


				if (moveparent.transform.position.x == -10f) {

					Activeness [0].SetActive (false);
					Activeness [1].SetActive (true);
					Activeness [2].SetActive (false);
					Activeness [3].SetActive (false);

				}	

				if (moveparent.transform.position.x == -20f) {

					Activeness [0].SetActive (false);
					Activeness [1].SetActive (false);
					Activeness [2].SetActive (true);
					Activeness [3].SetActive (false);

				}	


				if (moveparent.transform.position.x == -30f) {

					Activeness [0].SetActive (false);
					Activeness [1].SetActive (false);
					Activeness [2].SetActive (false);
					Activeness [3].SetActive (true);

				}	


			}


		}

	}


	void SelectBtn(int Select)
	{

		// Choices 1 to 4 map to scene numbers 2 to 5, and any other value loads nothing.
		if (Select == 1) {

			Application.LoadLevel ("LoadingScene");
			LoadingScene.SceneNumber = 2;

		}

		if (Select == 2) {

			Application.LoadLevel ("LoadingScene");
			LoadingScene.SceneNumber = 3;
		}


		if (Select == 3) {

			Application.LoadLevel ("LoadingScene");
			LoadingScene.SceneNumber = 4;
		}


		if (Select == 4) {

			Application.LoadLevel ("LoadingScene");
			LoadingScene.SceneNumber = 5;
		}




	}
    // Update is called once per frame
    void Update()
    {



		// Escape goes back to the first scene in the build list, index 0.
		if (Input.GetKey(KeyCode.Escape))
		{
			Application.LoadLevel(0);

		}


		

    }
}
