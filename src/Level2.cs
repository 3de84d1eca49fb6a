/*
 * Runs a timed chain of stages in one scene. Each stage method disables its "offN" button, scales
 * its "IndiN" object to 0, swaps an object pair from index 0 to index 1, and plays particles and
 * sound. A tween callback or coroutine then swaps the pair back and enables the next button, with
 * its indicator at scale 0.5, so the stages run in a fixed order. savecolor and ShapeCheck carry
 * earlier choices into later sprite lookups. LevelComp sets Level2Comp, which Update turns into
 * the win screen; otherwise the 100-second "clock" tween calls LevelComplete, which shows the lose
 * screen.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using elnerex_namespace;


public class Level2 : MonoBehaviour
{

	/// <summary>
	/// Each stage pair holds the idle look at index 0 and the running look at index 1; a stage
	/// activates [1] and its ending callback restores [0], so each array needs two entries.
	/// </summary>
	public GameObject[] Borx;
	public GameObject[] SodaG;
	public GameObject[] GLueG;
	public GameObject[] WaterG;
	public GameObject[] CreamG;
	public GameObject[] GlitterG;
	public GameObject[] MixngBtnA;
	public List<int> Ar;

	public GameObject moveparent;
	public GameObject moveparentA;
	/// <summary>
	/// Flavours, Mixing1 to Mixing3 and GliMIxingggg are all indexed by the chosen flavour minus
	/// one in FlavorBtns, so each needs an entry for every flavour button.
	/// </summary>
	public Sprite[] Flavours;
	public GameObject[] Objs;
	public GameObject[] Btns;
	public GameObject[] MixingBtns;
	public Sprite[] Mixing1;
	public Sprite[] Mixing2;
	public Sprite[] Mixing3;
	public Sprite[] GliMIxingggg;
	/// <summary>
	/// Molds is indexed by shape number minus one; Shapee1 to Shapee10 are chosen by that shape
	/// number and then indexed by savecolor minus one, so each needs one sprite per flavour.
	/// </summary>
	public Sprite[] Molds;

	public Sprite[] Shapee1;
	public Sprite[] Shapee2;
	public Sprite[] Shapee3;
	public Sprite[] Shapee4;
	public Sprite[] Shapee5;
	public Sprite[] Shapee6;
	public Sprite[] Shapee7;
	public Sprite[] Shapee8;
	public Sprite[] Shapee9;
	public Sprite[] Shapee10;

	/// <summary>
	/// 1-based flavour stored by FlavorBtns; GliBtn, SelectShape, ADDGLI and Add2 subtract one from
	/// it, so they must run after a flavour is picked.
	/// </summary>
	int savecolor;
	/// <summary>
	/// 1-based carousel position that R keeps in step with moveparent, so child CheckVal-1 of
	/// "Buttons" is the one enabled button.
	/// </summary>
	int CheckVal = 1;
	/// <summary>
	/// Counts SelectShape calls; only the values 1 and 2 fill a mould.
	/// </summary>
	int ShapeCheck;
	float TempXPos;
	float TempXPosA;
	int B;




	void Start()
	{
		ElneRex.ShowAddBanner(ElneRex.BannerPosition.BOTTOM_CENTER);

		// Clearing the flag here means the clock's completion counts as a loss until LevelComp
		// sets it.
		GameManager.Instance.Level2Comp = false;
		GameObject.Find("Indi1").transform.DOScale(new Vector2(0.5f, 0.5f), 0);

		// Both tweens last 100 seconds, which sets the time limit; the win path pauses them, so
		// the clock's OnComplete never reaches LevelComplete after a win.
		GameObject.Find("2").transform.DOScaleX(1f, 100);
		GameObject.Find("clock").transform.DOMoveX(-2.8f, 100).OnComplete(LevelComplete);
	}


	void LevelComplete()
	{
		if (GameManager.Instance.Level2Comp == true)
		{
			// Mirrors the win display in Update: a timecheck of 20 or more lights Active1 to
			// Active3, and any lower value lights Active1 and Active2.
			if (GameManager.Instance.timecheck >= 20)
			{
				Debug.Log("3 Stars");
				for (int i = 1; i < 3 + 1; i++)
				{

					GameObject.Find("Active" + i).transform.DOScale(new Vector2(1, 1), 0f);
				}
				// Panels are shown with a zero-duration scale to 1 rather than SetActive, which
				// matters because GameObject.Find only returns active objects.
				GameObject.Find("Black").transform.DOScale(new Vector2(1, 1), 0f);
				GameObject.Find("Number2").transform.DOScale(new Vector2(1, 1), 0f);
				GameObject.Find("Win").transform.DOScale(new Vector2(1, 1), 0f);
				GameObject.Find("2").transform.DOPause();
				GameObject.Find("clock").transform.DOPause();

			}
			else
			{
				Debug.Log("2 stars");
				for (int i = 1; i < 2 + 1; i++)
				{

					GameObject.Find("Active" + i).transform.DOScale(new Vector2(1, 1), 0f);
				}
				GameObject.Find("Black").transform.DOScale(new Vector2(1, 1), 0f);
				GameObject.Find("Number2").transform.DOScale(new Vector2(1, 1), 0f);
				GameObject.Find("Win").transform.DOScale(new Vector2(1, 1), 0f);
				GameObject.Find("2").transform.DOPause();
				GameObject.Find("clock").transform.DOPause();
			}

		}
		else
		{
			// The steps still under way are stopped, so none of them runs on behind the lose
			// screen.
			DOTween.KillAll();
			StopAllCoroutines();
			GameObject.Find("Black").transform.DOScale(new Vector2(1, 1), 0f);
			GameObject.Find("Number2").transform.DOScale(new Vector2(1, 1), 0f);
			GameObject.Find("Loose").transform.DOScale(new Vector2(1, 1), 0f);
			GameObject.Find("Reply").transform.DOScale(new Vector2(1, 1), 0f);
			// Removing these objects, including the L and R buttons and FButton, leaves no stage
			// control that can be pressed behind the lose panel.
			Destroy(GameObject.Find("pipe"));
			Destroy(GameObject.Find("MovingObj"));
			Destroy(GameObject.Find("L"));
			Destroy(GameObject.Find("R"));
			Destroy(GameObject.Find("FButton"));
			Destroy(GameObject.Find("Canvas"));

		}


	}

	/// <summary>
	/// borax//////////
	/// </summary>
	void BMachine()
	{
		// Timing from the press: BoraxP finishes growing at 3.5 s (0.5 s delay plus 3 s). The bowl
		// slide starts at 4 s and runs BoraxOff. It ends at 5 s and runs SodaEnable, which opens
		// the next stage.
		GameObject.Find("Off1").GetComponent<tk2dButton>().enabled = false;
		Borx[0].SetActive(false);
		Borx[1].SetActive(true);
		GameObject.Find("BP").GetComponent<ParticleSystem>().Play();
		GameObject.Find("BP").GetComponent<AudioSource>().Play();
		GameObject.Find("BoraxP").transform.DOScale(new Vector2(1, 1), 3).SetDelay(0.5f);
		GameObject.Find("bowl").transform.DOMoveX(-0.12f, 1).SetEase(Ease.Linear)
			.SetDelay(4)
			.OnStart(BoraxOff)
			.OnComplete(SodaEnable);
		GameObject.Find("Indi1").transform.DOScale(new Vector2(0f, 0), 0);

		elnerex.click();
	}

	/// <summary>
	/// Runs as the bowl starts moving, restoring the idle look and playing the shared "Hit" effect.
	/// </summary>
	void BoraxOff()
	{
		GameObject.Find("Hit").GetComponent<ParticleSystem>().Play();
		elnerex.click();
		Borx[1].SetActive(false);
		Borx[0].SetActive(true);
	}

	/// <summary>
	/// soda//////////
	/// </summary>
	void SodaEnable()
	{
		// Opens the second stage only after the first stage's bowl slide has finished.
		GameObject.Find("off2").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Indi2").transform.DOScale(new Vector2(0.5f, 0.5f), 0);

	}
	void SMachine()
	{
		// Same timing as BMachine: Sodaoff runs at 4 s, and GLueEnable runs at 5 s when the bowl
		// reaches x 2.77.
		GameObject.Find("off2").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Indi2").transform.DOScale(new Vector2(0f, 0), 0);


		SodaG[0].SetActive(false);
		SodaG[1].SetActive(true);
		GameObject.Find("SP").GetComponent<ParticleSystem>().Play();
		GameObject.Find("SP").GetComponent<AudioSource>().Play();
		GameObject.Find("SodaP").transform.DOScale(new Vector2(1, 1), 3).SetDelay(0.5f);
		GameObject.Find("bowl").transform.DOMoveX(2.77f, 1).SetEase(Ease.Linear)
			.SetDelay(4)
			.OnStart(Sodaoff)
			.OnComplete(GLueEnable);
		elnerex.click();

	}

	void Sodaoff()
	{
		GameObject.Find("Hit").GetComponent<ParticleSystem>().Play();
		elnerex.click();
		SodaG[1].SetActive(false);
		SodaG[0].SetActive(true);
	}

	/// <summary>
	/// glue//////////
	/// </summary>

	void GLueEnable()
	{
		GameObject.Find("off3").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Indi3").transform.DOScale(new Vector2(0.5f, 0.5f), 0);
	}



	/// <summary>
	/// The bowl tween has no OnComplete, so GlueOff opens the water stage as soon as the bowl
	/// starts sliding to x 0.
	/// </summary>
	void GMachine()
	{
		GameObject.Find("off3").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Indi3").transform.DOScale(new Vector2(0f, 0), 0);

		GLueG[0].SetActive(false);
		GLueG[1].SetActive(true);
		GameObject.Find("GP").GetComponent<ParticleSystem>().Play();
		GameObject.Find("GP").GetComponent<AudioSource>().Play();
		GameObject.Find("GP").transform.DOScale(new Vector2(1, 1), 3).SetDelay(0.5f);
		GameObject.Find("Glue").transform.DOScale(new Vector2(1, 1), 3).SetDelay(0.5f);

		GameObject.Find("bowl").transform.DOMoveX(0, 1).SetEase(Ease.Linear)
			.SetDelay(4)
			.OnStart(GlueOff);
			

		elnerex.click();

	}

	void GlueOff()
	{
		GameObject.Find("Hit").GetComponent<ParticleSystem>().Play();
		elnerex.click();
		GLueG[1].SetActive(false);
		GLueG[0].SetActive(true);
		// Each later stage slides "pipe" further left: -9.63, -13.53, -19.97 and finally -28.8.
		GameObject.Find("pipe").transform.DOMoveX(-6.3f, 2);
		GameObject.Find("off4").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Indi4").transform.DOScale(new Vector2(0.5f, 0.5f), 0);
	}


	/// <summary>
	/// water//////////
	/// </summary>
	void WaterW()
	{
		// This stage ends when the Water scale tween completes at 3.5 s, not on a bowl move.
		GameObject.Find("off4").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Indi4").transform.DOScale(new Vector2(0f, 0), 0);

		WaterG[0].SetActive(false);
		WaterG[1].SetActive(true);
		GameObject.Find("WP").GetComponent<ParticleSystem>().Play();
		GameObject.Find("WP").GetComponent<AudioSource>().Play();
		GameObject.Find("Water").transform.DOScale(new Vector2(1, 1), 3).SetDelay(0.5f).OnComplete(wateroff);
		elnerex.click();

	}


	void wateroff()
	{
		GameObject.Find("Hit").GetComponent<ParticleSystem>().Play();
		elnerex.click();
		WaterG[1].SetActive(false);
		WaterG[0].SetActive(true);
		GameObject.Find("pipe").transform.DOMoveX(-9.63f, 2);
		GameObject.Find("off5").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Indi5").transform.DOScale(new Vector2(0.5f, 0.5f), 0);
	}


	/// <summary>
	/// cream//////////
	/// </summary>

	void CreamC()
	{
		// No button is enabled here. FButton slides in to x 3.4 starting 2 s after the press, and
		// Creamclose runs at that start, so pressing FButton (FB) is the next step.
		GameObject.Find("off5").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Indi5").transform.DOScale(new Vector2(0f, 0), 0);

		CreamG[0].SetActive(false);
		CreamG[1].SetActive(true);
		GameObject.Find("CP").GetComponent<ParticleSystem>().Play();
		GameObject.Find("CP").GetComponent<AudioSource>().Play();
		GameObject.Find("Cream").transform.DOScale(new Vector2(1, 1), 3).SetDelay(0.5f);

		GameObject.Find("FButton").transform.DOMoveX(3.4f, 1)
			.SetDelay(2)
			.OnStart(Creamclose);
		elnerex.click();
		

	}

	void Creamclose()
	{
		GameObject.Find("Hit").GetComponent<ParticleSystem>().Play();
		elnerex.click();
		CreamG[1].SetActive(false);
		CreamG[0].SetActive(true);
	}

	/// <summary>
	/// flavours//////////
	/// </summary>


	void FB()
	{
		// Sends FButton off to x 8, moves the bowl, and activates Objs[0] and both Btns entries
		// for the flavour choice handled by R and FlavorBtns.
		GameObject.Find("FButton").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("FButton").transform.DOMoveX(8f, 1);
		GameObject.Find("bowl").transform.DOMoveX(-0.40f, 1);
		Objs[0].SetActive(true);
		Objs[1].SetActive(false);
		Btns[0].SetActive(true);
		Btns[1].SetActive(true);
		elnerex.click();


	}

	/// <summary>
	/// Select is 1-based. For example, Select 3 stores savecolor 3, takes index 2 of each sprite
	/// array and plays "P2". L, R and every child of "Buttons" are disabled, so only one flavour
	/// can be chosen. FlavDOne runs when Flav finishes growing, 2.5 s after the press.
	/// </summary>
	void FlavorBtns(int Select)
	{
		savecolor = Select;
		GameObject.Find("L").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("R").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Flav").GetComponent<SpriteRenderer>().sprite = Flavours[Select - 1];
		GameObject.Find("Mix1").GetComponent<SpriteRenderer>().sprite = Mixing1[Select - 1];
		GameObject.Find("Mix2").GetComponent<SpriteRenderer>().sprite = Mixing2[Select - 1];
		GameObject.Find("Mix3").GetComponent<SpriteRenderer>().sprite = Mixing3[Select - 1];
		GameObject.Find("MixGli").GetComponent<SpriteRenderer>().sprite = GliMIxingggg[Select - 1];
		GameObject.Find("Flav").transform.DOScale(new Vector2(1, 1), 2).SetDelay(0.5f).OnComplete(FlavDOne);
		GameObject.Find("P" + (Select - 1)).GetComponent<ParticleSystem>().Play();
		for (int i1 = 0; i1 < GameObject.Find("Buttons").transform.childCount; i1++)
		{
			GameObject.Find("Buttons").transform.GetChild(i1).gameObject.GetComponent<tk2dButton>().enabled = false;
		}
		elnerex.click();
	}

	/// <summary>
	/// Hides the flavour view again, moves the pipe on and opens the mixing stage on off6.
	/// </summary>
	void FlavDOne()
	{
		GameObject.Find("Hit").GetComponent<ParticleSystem>().Play();
		elnerex.click();
		Objs[0].SetActive(false);
		Objs[1].SetActive(true);
		Btns[0].SetActive(false);
		Btns[1].SetActive(false);
		GameObject.Find("pipe").transform.DOMoveX(-13.53f, 1);
		GameObject.Find("Indi6").transform.DOScale(new Vector2(0.5f, 0.5f), 0);
		GameObject.Find("off6").GetComponent<tk2dButton>().enabled = true;
	}



	/// <summary>
	/// Mixing//////////
	/// </summary>

	void MixBtn()
	{
		// Starts the mixer animators and fades Mix1 in over 2 s.
		GameObject.Find("MixS").GetComponent<AudioSource>().Play();
		GameObject.Find("off6").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Indi6").transform.DOScale(new Vector2(0f, 0), 0);
		MixingBtns[0].SetActive(false);
		MixingBtns[1].SetActive(true);
		GameObject.Find("Mixer").GetComponent<Animator>().enabled = true;
		GameObject.Find("Mix1").GetComponent<Animator>().enabled = true;
		GameObject.Find("Mix1").GetComponent<SpriteRenderer>().DOFade(1, 2);
		// Shrinks the first six children of "bowl" to nothing over 1 s, so bowl needs at least six
		// children.
		for (int i = 0; i < 6; i++)
		{
			GameObject.Find("bowl").transform.GetChild(i).gameObject.transform.DOScale(new Vector2(0f, 0), 1);

		}

		elnerex.click();


	}


	/// <summary>
	/// Uses the flavour to pick its effect object: savecolor 2 gives I 1 and "Gli1". The stage ends
	/// in the GliDOne coroutine rather than a tween callback.
	/// </summary>
	void GliBtn()
	{
		GameObject.Find("Indi7").transform.DOScale(new Vector2(0f, 0), 0).SetDelay(0.5f);
		GameObject.Find("off7").GetComponent<tk2dButton>().enabled = false;
		int I = savecolor - 1;
		GameObject.Find("Gli" + (I)).GetComponent<ParticleSystem>().Play();
		GameObject.Find("Gli" + (I)).GetComponent<AudioSource>().Play();
		GlitterG[0].SetActive(false);
		GlitterG[1].SetActive(true);
		StartCoroutine(GliDOne());

		elnerex.click();
	}

	/// <summary>
	/// After 5 s it plays the hit and starts the 1 s pipe slide; off8 is enabled 0.5 s later,
	/// halfway through that slide. StopAllCoroutines in the lose path cancels it.
	/// </summary>
	IEnumerator GliDOne()
	{
		yield return new WaitForSeconds(5f);
		GameObject.Find("Hit").GetComponent<ParticleSystem>().Play();
		elnerex.click();
		GameObject.Find("pipe").transform.DOMoveX(-19.97f, 1);
		yield return new WaitForSeconds(0.5f);
		GameObject.Find("off8").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Indi8").transform.DOScale(new Vector2(0.5f, 0.5f), 0);
	}

	void MixBtnA()
	{

		// Starts the second mix with the flavour's glitter sprite; no next button is enabled here.
		GameObject.Find("MixGli").GetComponent<SpriteRenderer>().DOFade(1, 2);
		GameObject.Find("MixS").GetComponent<AudioSource>().Play();
		GameObject.Find("off8").GetComponent<tk2dButton>().enabled = false;
		GameObject.Find("Mixer1").GetComponent<Animator>().enabled = true;
		GameObject.Find("Indi8").transform.DOScale(new Vector2(0f, 0), 0);
		GameObject.Find("MixGli").GetComponent<Animator>().enabled = true;
		GameObject.Find("MixGli").GetComponent<_2dxFX_Jelly>().enabled = true;
		MixngBtnA[0].SetActive(false);
		MixngBtnA[1].SetActive(true);
		elnerex.click();

	}





	/// <summary>
	/// Moving//////////////
	/// </summary>
	/// <param name="direction">Choice</param>
	void R(int direction)
	{
		// Direction 1 steps moveparent 2 units left while x is above -18, and direction 2 steps it
		// 2 units right while x is below 0. Starting at x 0 with CheckVal 1, one left press gives
		// x -2 and CheckVal 2, enabling only child index 1 of "Buttons". From x 0, the range 0 to
		// -18 holds ten positions.
		if (direction == 1)
		{
			if (moveparent.transform.position.x > -18)
			{
				TempXPos = moveparent.transform.position.x;
				TempXPos -= 2;
				moveparent.transform.position = new Vector2(TempXPos, moveparent.transform.position.y);
				CheckVal++;
				Debug.Log("Val" + CheckVal);
				for (int i1 = 0; i1 < GameObject.Find("Buttons").transform.childCount; i1++)
				{
					GameObject.Find("Buttons").transform.GetChild(i1).gameObject.GetComponent<tk2dButton>().enabled = false;
				}
				GameObject.Find("Buttons").transform.GetChild(CheckVal - 1).gameObject.GetComponent<tk2dButton>().enabled = true;
			}
		}
		else if (direction == 2)
		{
			if (moveparent.transform.position.x < 0)
			{
				TempXPos = moveparent.transform.position.x;
				TempXPos += 2;
				moveparent.transform.position = new Vector2(TempXPos, moveparent.transform.position.y);
				CheckVal--;
				Debug.Log("Val" + CheckVal);
				for (int i1 = 0; i1 < GameObject.Find("Buttons").transform.childCount; i1++)
				{
					GameObject.Find("Buttons").transform.GetChild(i1).gameObject.GetComponent<tk2dButton>().enabled = false;
				}
				GameObject.Find("Buttons").transform.GetChild(CheckVal - 1).gameObject.GetComponent<tk2dButton>().enabled = true;
			}
		}
		elnerex.click();
	}

	/// <summary>
	/// The outer test lets moveparentA move only while x is at or right of -90. It steps 10 units:
	/// starting from 0, left presses reach -90 in nine steps, after which further left presses do
	/// nothing. Unlike R, it keeps no counter and touches no buttons.
	/// </summary>
	void RA(int direction)
	{

		if (moveparentA.transform.position.x == -90 || moveparentA.transform.position.x >= -90)
		{
			if (direction == 1)
			{

				if (moveparentA.transform.position.x > -90)
				{
					TempXPosA = moveparentA.transform.position.x;
					TempXPosA -= 10;
					moveparentA.transform.position = new Vector2(TempXPosA, moveparentA.transform.position.y);

				}
			}
			else if (direction == 2)
			{
				if (moveparentA.transform.position.x < 0)
				{
					TempXPosA = moveparentA.transform.position.x;
					TempXPosA += 10;
					moveparentA.transform.position = new Vector2(TempXPosA, moveparentA.transform.position.y);
				}
			}
		}
		elnerex.click();
	}


	/// <summary>
	/// Select must be 1 to 10, since Molds is indexed before the branches and no branch matches
	/// other values. For example, Select 4 with savecolor 2 uses Molds[3] and Shapee4[1]. The first
	/// pick fills Mould1 and Color1, the second fills Mould2 and Color2, and any later pick only
	/// disables its button.
	/// </summary>
	void SelectShape(int Select)
	{
		Debug.Log("Val" + Select);
		ShapeCheck++;
		// Disabling the pressed shape stops the same shape from filling both moulds.
		GameObject.Find("Shape" + Select).GetComponent<tk2dButton>().enabled = false;

		if (ShapeCheck == 1)
		{

			GameObject.Find("Mould1").GetComponent<SpriteRenderer>().sprite = Molds[Select - 1];
			if (Select == 1)
			{
				GameObject.Find("Color1").GetComponent<SpriteRenderer>().sprite = Shapee1[savecolor - 1];

			}
			if (Select == 2)
			{
				GameObject.Find("Color1").GetComponent<SpriteRenderer>().sprite = Shapee2[savecolor - 1];

			}
			if (Select == 3)
			{
				GameObject.Find("Color1").GetComponent<SpriteRenderer>().sprite = Shapee3[savecolor - 1];

			}
			if (Select == 4)
			{
				GameObject.Find("Color1").GetComponent<SpriteRenderer>().sprite = Shapee4[savecolor - 1];

			}
			if (Select == 5)
			{
				GameObject.Find("Color1").GetComponent<SpriteRenderer>().sprite = Shapee5[savecolor - 1];

			}
			if (Select == 6)
			{
				GameObject.Find("Color1").GetComponent<SpriteRenderer>().sprite = Shapee6[savecolor - 1];

			}
			if (Select == 7)
			{
				GameObject.Find("Color1").GetComponent<SpriteRenderer>().sprite = Shapee7[savecolor - 1];

			}
			if (Select == 8)
			{
				GameObject.Find("Color1").GetComponent<SpriteRenderer>().sprite = Shapee8[savecolor - 1];

			}
			if (Select == 9)
			{
				GameObject.Find("Color1").GetComponent<SpriteRenderer>().sprite = Shapee9[savecolor - 1];

			}
			if (Select == 10)
			{
				GameObject.Find("Color1").GetComponent<SpriteRenderer>().sprite = Shapee10[savecolor - 1];

			}


		}



		if (ShapeCheck == 2)
		{
			GameObject.Find("Mould2").GetComponent<SpriteRenderer>().sprite = Molds[Select - 1];
			// The bowl is destroyed here, so every stage that looks up "bowl" must have finished
			// before the second pick.
			Destroy(GameObject.Find("BlackShape"));
			Destroy(GameObject.Find("bowl"));
			// The moulds jump into place 1 s after the pick, and the pipe follows at 1.5 s, when
			// Indi9 is already showing.
			GameObject.Find("Mould1").transform.DOJump(new Vector2(0, -1.8f),1,1,1).SetDelay(1);
			GameObject.Find("Mould2").transform.DOJump(new Vector2(3.03f, -1.71f),1,1,1).SetDelay(1);
			GameObject.Find("pipe").transform.DOMoveX(-28.8f, 1).SetDelay(1.5f);
			GameObject.Find("Indi9").transform.DOScale(new Vector2(0.5f, 0.5f), 0);

			if (Select == 1)
			{
				GameObject.Find("Color2").GetComponent<SpriteRenderer>().sprite = Shapee1[savecolor - 1];
			}
			if (Select == 2)
			{
				GameObject.Find("Color2").GetComponent<SpriteRenderer>().sprite = Shapee2[savecolor - 1];

			}
			if (Select == 3)
			{
				GameObject.Find("Color2").GetComponent<SpriteRenderer>().sprite = Shapee3[savecolor - 1];

			}
			if (Select == 4)
			{
				GameObject.Find("Color2").GetComponent<SpriteRenderer>().sprite = Shapee4[savecolor - 1];

			}
			if (Select == 5)
			{
				GameObject.Find("Color2").GetComponent<SpriteRenderer>().sprite = Shapee5[savecolor - 1];

			}
			if (Select == 6)
			{
				GameObject.Find("Color2").GetComponent<SpriteRenderer>().sprite = Shapee6[savecolor - 1];

			}
			if (Select == 7)
			{
				GameObject.Find("Color2").GetComponent<SpriteRenderer>().sprite = Shapee7[savecolor - 1];

			}
			if (Select == 8)
			{
				GameObject.Find("Color2").GetComponent<SpriteRenderer>().sprite = Shapee8[savecolor - 1];

			}
			if (Select == 9)
			{
				GameObject.Find("Color2").GetComponent<SpriteRenderer>().sprite = Shapee9[savecolor - 1];

			}
			if (Select == 10)
			{
				GameObject.Find("Color2").GetComponent<SpriteRenderer>().sprite = Shapee10[savecolor - 1];

			}

			elnerex.click();
		}
	}



	void ADDGLI()
	{
		
			GameObject.Find("off9").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find("Indi9").transform.DOScale(new Vector2(0f, 0), 0);
			// Adds 180 degrees around the world axis each press rather than turning to a fixed
			// angle.
			GameObject.Find("off9").transform.DORotate(new Vector3(0, 0, 180), 1, RotateMode.WorldAxisAdd).SetEase(Ease.Linear);
		
			int I = savecolor - 1;
			// Plays the flavour's "G" effect (savecolor 1 gives "G0"); Color1 then fades in over 3
			// s.
			GameObject.Find("G" + (I)).GetComponent<ParticleSystem>().Play();
			GameObject.Find("G" + (I)).GetComponent<AudioSource>().Play();

	
		
		GameObject.Find("Color1").GetComponent<SpriteRenderer>().DOFade(1, 3);
		// Pointing TouchDown at "Add2" makes the next press of off9 go to Add2; the button stays
		// disabled until AddGliDone, so that press comes only after the moulds move.
		GameObject.Find("off9").GetComponent<tk2dButton>().TouchDown = "Add2";
		// The moulds slide over after 5 seconds. AddGliDone then re-enables off9 for the second
		// mould.
		GameObject.Find("MoldObj").transform.DOMoveX(-3.12f, 1).SetDelay(5).OnComplete(AddGliDone).OnStart(PartPlay);
		elnerex.click();

	}

	/// <summary>
	/// Runs when MoldObj starts moving, 5 s after ADDGLI.
	/// </summary>
	void PartPlay()
	{
		GameObject.Find("Hit").GetComponent<ParticleSystem>().Play();
		elnerex.click();
	}

	/// <summary>
	/// Runs at 6 s, when MoldObj reaches x -3.12, and reopens off9 for the second mould.
	/// </summary>
	void AddGliDone()
	{
		GameObject.Find("off9").GetComponent<tk2dButton>().enabled = true;
		GameObject.Find("Indi9").transform.DOScale(new Vector2(0.5f, 0.5f), 0);


	}

	/// <summary>
	/// Finishes the second mould with a 380-degree turn and Color2's fade, then starts the 4 s win
	/// delay.
	/// </summary>
	void Add2()
	{
		GameObject.Find("off9").GetComponent<tk2dButton>().enabled = false;
		int I = savecolor - 1;

		GameObject.Find("off9").transform.DORotate(new Vector3(0, 0, 380), 1, RotateMode.WorldAxisAdd).SetEase(Ease.Linear);
		GameObject.Find("Indi9").transform.DOScale(new Vector2(0f, 0), 0);
		GameObject.Find("G" + (I)).GetComponent<ParticleSystem>().Play();
		
		GameObject.Find("Color2").GetComponent<SpriteRenderer>().DOFade(1, 3);
		elnerex.click();
		StartCoroutine(LevelComp());
	}

	/// <summary>
	/// If the clock tween ends during these 4 seconds, LevelComplete takes the lose path and its
	/// StopAllCoroutines cancels this coroutine before the flag is set.
	/// </summary>
	IEnumerator LevelComp()
	{
		yield return new WaitForSeconds(4);
		elnerex.particles_1();
		GameManager.Instance.Level2Comp = true;
	}
	void Re()
	{
		// Reloads the current scene by index, which resets every stage and the clock.
		Application.LoadLevel(Application.loadedLevel);
	}

	void NEXT()
	{
		// Saves 1 under "Val2" and "frame2" and passes scene number 6 to LoadingScene before
		// loading it.
		PlayerPrefs.SetInt("Val2", 1);
		PlayerPrefs.SetInt("frame2", 1);
		LoadingScene.SceneNumber = 6;
		Application.LoadLevel("LoadingScene");
	}

	/// <summary>
	/// Polls Level2Comp every frame and shows the win screen, sliding "next1" in after 1 s; the
	/// star rule matches LevelComplete.
	/// </summary>
	void Update()
	{
		if (GameManager.Instance.Level2Comp == true)
		{

			GameObject.Find("next1").transform.DOMoveX(3.88f, 1).SetEase(Ease.InOutBack).SetDelay(1);
			if (GameManager.Instance.timecheck >= 20)
			{
				Debug.Log("3 Stars");
				for (int i = 1; i < 3 + 1; i++)
				{

					GameObject.Find("Active" + i).transform.DOScale(new Vector2(1, 1), 0f);
				}
				GameObject.Find("Black").transform.DOScale(new Vector2(1, 1), 0f);
				GameObject.Find("Number2").transform.DOScale(new Vector2(1, 1), 0f);
				GameObject.Find("Win").transform.DOScale(new Vector2(1, 1), 0f);
				GameObject.Find("2").transform.DOPause();
				GameObject.Find("clock").transform.DOPause();

			}
			else
			{
				Debug.Log("2 stars");
				for (int i = 1; i < 2 + 1; i++)
				{

					GameObject.Find("Active" + i).transform.DOScale(new Vector2(1, 1), 0f);
				}
				GameObject.Find("Black").transform.DOScale(new Vector2(1, 1), 0f);
				GameObject.Find("Number2").transform.DOScale(new Vector2(1, 1), 0f);
				GameObject.Find("Win").transform.DOScale(new Vector2(1, 1), 0f);
				GameObject.Find("2").transform.DOPause();
				GameObject.Find("clock").transform.DOPause();
			}
			// Clearing the flag makes this block run once per completion instead of every frame.
			GameManager.Instance.Level2Comp = false;

		}




	}



}
