/*
 * Holds the end-of-step handlers for the mixing scenes, and nothing in this class calls them. Each
 * handler freezes the current mixing visual by turning off its Animator and _2dxFX_Jelly, then
 * swaps which sprite is visible with fades. Most also stop the "MixS" sound and play the particle
 * effect. Every object is found by name with GameObject.Find, so each named object must exist in
 * the loaded scene or the following GetComponent call throws.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using DG.Tweening;
using elnerex_namespace;
public class StopAni : MonoBehaviour
{


	// Use this for initialization
	void Start ()
	{

		
		
	}

	public void StopAnimation()
	{
		
        Debug.Log("A");

        // AnimAStop and P are shared flags on the GameManager singleton that other scripts can
        // read.
        GameManager.Instance.AnimAStop = true;
		// Drag is removed first, so the player can no longer drag the spoon while the tween slides
		// it out to x = 8 over one second.
		Destroy (GameObject.Find ("Spoon").GetComponent<Drag>());
		GameObject.Find ("Spoon").transform.DOMoveX (8f, 1f, false);
		GetComponent<Animator> ().enabled = false;
		GetComponent<_2dxFX_Jelly> ().enabled = false;
		GameObject.Find ("MixS").GetComponent<AudioSource> ().Stop ();
		// DOFade with a duration of 0 sets the alpha at once, so this sprite and MixLayerA switch
		// instantly.
		gameObject.GetComponent<SpriteRenderer> ().DOFade (0f, 0f);
		GameObject.Find ("MixLayerA").GetComponent<SpriteRenderer> ().DOFade (1f, 0f);
		GameManager.Instance.P = true;

        // BlackShape grows to scale 1 after 1.5 seconds, while Indi14 is shrunk to zero right
        // away.
        GameObject.Find ("BlackShape").transform.DOScale(new Vector3(1f,1f,1f), 0f).SetDelay(1.5f);
        GameObject.Find ("Indi14").transform.DOScale (new Vector2 (0, 0), 0f);
		elnerex.particles_1 ();



	}



	public void StopAnimationMixing1()
	{

		GameObject.Find ("Mix1").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("Mix1").GetComponent<_2dxFX_Jelly> ().enabled = false;
		GameObject.Find ("Mix1").GetComponent<SpriteRenderer> ().DOFade (0f, 0f);
		GameObject.Find ("Mix2").GetComponent<SpriteRenderer> ().DOFade (1f, 0f);
		// Mix1 hands over to Mix2, so the second layer is shown and its animation and jelly effect
		// restart.
		GameObject.Find ("Mix2").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("Mix2").GetComponent<_2dxFX_Jelly> ().enabled = true;

	}

	public void StopAnimationMixing2()
	{

		GameObject.Find ("MixS").GetComponent<AudioSource> ().Stop ();
		elnerex.particles_1 ();
		elnerex.click ();
		GameObject.Find ("Mix2").GetComponent<SpriteRenderer> ().DOFade (0f, 0f);
		GameObject.Find ("Mix2").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("Mix2").GetComponent<_2dxFX_Jelly> ().enabled = false;

        GameObject.Find("Mix3").GetComponent<SpriteRenderer>().DOFade(1f, 0f);

		GameObject.Find ("Mixer").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("pipe").transform.DOMoveX (-16.66f, 1f, false);
        GameObject.Find("Indi7").transform.DOScale(new Vector2(0.5f, 0.5f), 0f).SetDelay(0.5f);
        // The off7 button becomes pressable only once this mix has finished.
        GameObject.Find("off7").GetComponent<tk2dButton>().enabled = true;
    }

	public void StopAnimationMixing3()
	{

		GameObject.Find ("MixS").GetComponent<AudioSource> ().Stop ();
		elnerex.particles_1 ();
		elnerex.click ();
		GameObject.Find ("Mix3").GetComponent<SpriteRenderer> ().DOFade (0f, 0f);
		GameObject.Find ("MixGli").GetComponent<SpriteRenderer> ().DOFade (1f, 0f);
		GameObject.Find ("MixGli").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("MixGli").GetComponent<_2dxFX_Jelly> ().enabled = false;

		GameObject.Find ("Mixer1").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("BlackShape").transform.DOScale (new Vector2(1, 1), 0f).SetDelay(2f);

	}


	public void Rainbow()
	{
		
		GameObject.Find ("MixLayer").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("MixLayer").GetComponent<_2dxFX_Jelly> ().enabled = false;
		GameObject.Find ("MixS").GetComponent<AudioSource> ().Stop ();
		elnerex.particles_1 ();
		elnerex.click ();
		Destroy (GameObject.Find ("Blender").GetComponent<Drag> ());

		GameObject.Find ("Blender").transform.DOMoveX (8f, 1f, false);

		// These fades take one second, so MixLayer and MixLayerA cross-fade instead of switching
		// at once.
		GameObject.Find ("MixLayer").GetComponent<SpriteRenderer> ().DOFade (0f, 1f);
		GameObject.Find ("MixLayerA").GetComponent<SpriteRenderer> ().DOFade (1f, 1f);


	    // Control passes to the scene's Level3 component, which opens its panel.
	    FindObjectOfType<Level3>().activepanel();

    }

	public void FinalLayerDone()
	{
		GameObject.Find ("Mix").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("Mix").GetComponent<_2dxFX_Jelly> ().enabled = false;
		GameObject.Find ("MixS").GetComponent<AudioSource> ().Stop ();
		elnerex.particles_1 ();
		elnerex.click ();

		// This path removes Drag1 from the blender, not Drag, before moving it away.
		Destroy (GameObject.Find ("Blender").GetComponent<Drag1> ());

		GameObject.Find ("Blender").transform.DOMoveX (8f, 1f, false);

        GameObject.Find("Mix").GetComponent<SpriteRenderer>().DOFade(0f, 1f);
        GameObject.Find("Mix1").GetComponent<SpriteRenderer>().DOFade(1f, 1f);

      FindObjectOfType<Level4>().PanelEnable();

	}



	// Update is called once per frame
	void Update ()
	{
		
	}
}
