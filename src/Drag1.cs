/*
 * Lets the player drag scene objects with the mouse and runs a fixed ingredient sequence. Dragging
 * an ingredient inside the Bowl renderer's bounds removes this component from it and tweens it
 * into a pour pose. The DOTween callbacks chained from that pour play effects and unlock the next
 * ingredient's Animator and BoxCollider. The unlock order runs Powder, Soda, Cream, Water and
 * Glue, then slides in color, whose pour slides in the Blender. Dragging the Blender inside the
 * bowl plays the mixing sound and animation, and the shared GameManager.Instance.Anim flag makes
 * the one-time mix reveal run once.
 */
using UnityEngine;
using DG.Tweening;
using elnerex_namespace;

[RequireComponent(typeof(BoxCollider))]
public class Drag1 : MonoBehaviour
{
	Vector3 screenPoint;
	/// <summary>
	/// World-space gap between the object and the cursor at mouse-down; it is added back every drag
	/// frame, so the object keeps the point where it was grabbed instead of jumping its pivot to
	/// the cursor.
	/// </summary>
	Vector3 offset;
	/// <summary>
	/// Position at mouse-down; OnMouseUp restores it, so an item released before reaching the bowl
	/// returns to its start.
	/// </summary>
	Vector3 DefaultPosition;
	/// <summary>
	/// These events are invoked with no arguments at the end of OnMouseDown, OnMouseDrag and
	/// OnMouseUp, after this class's own handling; each is null-checked, so having no subscriber is
	/// fine.
	/// </summary>
	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	void OnMouseDown()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		DefaultPosition = gameObject.transform.position;
		// While one of the listed ingredients is held, Indi is shown at 0.7 scale at once through
		// a zero-duration tween. OnMouseUp and a successful pour scale it back to zero. The color
		// and Blender objects are not in this list.
		if (gameObject.transform.name == "Powder" || gameObject.transform.name == "Soda" || gameObject.transform.name == "Flavor" || gameObject.transform.name == "Cream" || gameObject.transform.name == "Water" || gameObject.transform.name == "Glue" || gameObject.transform.name == "Spoon")
		{
			GameObject.Find("Indi").transform.DOScale(new Vector2(0.7f, 0.7f), 0f);
		}
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}
	void OnMouseDrag()
	{
		// The cursor's screen position is converted to world space and the mouse-down offset is
		// added back.
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		this.transform.position = curPosition;
		// The Blender is kept inside a fixed box, x from -1.43 to 1.71 and y from -1.22 to 0.4; a
		// cursor at x 2.0 places it at x 1.71.
		if (gameObject.transform.name == "Blender")
		{
			curPosition.x = Mathf.Clamp(curPosition.x, -1.43f, 1.71f);
			curPosition.y = Mathf.Clamp(curPosition.y, -1.22f, 0.4f);
			transform.position = curPosition;
			// Every branch below uses this same bowl test: the point must lie strictly inside the
			// Bowl renderer's world bounds on x and y, and z is ignored.
			if (curPosition.x > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.y)
						{
							if (gameObject.transform.hasChanged)
							{
								// The mixing sound is checked first so it is not restarted on
								// every drag frame while it is already playing.
								if (!GameObject.Find("MixS").GetComponent<AudioSource>().isPlaying)
								{
									GameObject.Find("MixS").GetComponent<AudioSource>().Play();
								}
								// Anim lives on GameManager.Instance, so the reveal below runs
								// only the first time: the six poured piles shrink over 2 s and
								// Mix fades in after a 0.5 s delay. Later passes only turn the Mix
								// Animator and jelly effect back on after OnMouseUp turned them
								// off.
								if (GameManager.Instance.Anim == false)
								{
									GameObject.Find("BoraxP").transform.DOScale(new Vector2(0f, 0f), 2f);
									GameObject.Find("PowderP").transform.DOScale(new Vector2(0f, 0f), 2f);
									GameObject.Find("CreamP").transform.DOScale(new Vector2(0f, 0f), 2f);
									GameObject.Find("GlueP").transform.DOScale(new Vector2(0f, 0f), 2f);
									GameObject.Find("WaterP").transform.DOScale(new Vector2(0f, 0f), 2f);
									GameObject.Find("ColorP").transform.DOScale(new Vector2(0f, 0f), 2f);
									GameObject.Find("Mix").GetComponent<SpriteRenderer>().DOFade(1f, 2f).SetDelay(0.5f);
									GameObject.Find("Mix").GetComponent<Animator>().enabled = true;
									GameObject.Find("Mix").GetComponent<_2dxFX_Jelly>().enabled = true;
									GameManager.Instance.Anim = true;
								}
								else
								{
									GameObject.Find("Mix").GetComponent<Animator>().enabled = true;
									GameObject.Find("Mix").GetComponent<_2dxFX_Jelly>().enabled = true;
								}
							}
						}
					}
				}
			}
		}
		else
		{
			this.transform.position = curPosition;
		}
		if (gameObject.transform.name == "Powder")
		{
			if (curPosition.x > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.y)
						{
							// Removing this component ends drag handling for the item, so its pour
							// starts only once and OnMouseUp will not snap it back. Unity defers
							// the removal to the end of the frame, so the rest of this method,
							// ActionMoveEvent included, still runs.
							Destroy(gameObject.GetComponent<Drag1>());
							Destroy(gameObject.GetComponent<Animator>());
							GameObject.Find("Indi").transform.DOScale(new Vector2(0f, 0f), 0f);
							// The pour pose moves the item over the bowl in 0.5 s while it rotates
							// 100 degrees. When the rotation completes it calls BoraxMethod, and a
							// second move lifts the item to y 1.41 starting at the 1 s mark.
							gameObject.transform.DOMove(new Vector2(0.9f, 0.94f), 0.5f);
							// The sprite swap shows PowderA and hides the Powder sprite instantly
							// through zero-duration fades.
							GameObject.Find("PowderA").GetComponent<SpriteRenderer>().DOFade(1f, 0f);
							GameObject.Find("Powder").GetComponent<SpriteRenderer>().DOFade(0f, 0f);
							gameObject.transform.DORotate(new Vector3(0f, 0f, 100f), 0.5f).OnComplete(BoraxMethod);
							gameObject.transform.DOMove(new Vector2(0.85f, 1.41f), 1f).SetDelay(1f);
						}
					}
				}
			}
		}
		// Soda, Water and Glue follow the Powder pattern with their own positions and angles, each
		// chaining to its own Method callback; only Powder and Water swap sprites.
		if (gameObject.transform.name == "Soda")
		{
			if (curPosition.x > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.y)
						{
							Destroy(gameObject.GetComponent<Drag1>());
							Destroy(gameObject.GetComponent<Animator>());
							GameObject.Find("Indi").transform.DOScale(new Vector2(0f, 0f), 0f);
							gameObject.transform.DOMove(new Vector2(-0.17f, 0.94f), 0.5f);
							gameObject.transform.DORotate(new Vector3(0f, 0f, 180f), 0.5f).OnComplete(SodaMethod);
							gameObject.transform.DOMove(new Vector2(-0.17f, 1.41f), 1f).SetDelay(1f);
						}
					}
				}
			}
		}
		// Cream moves and rotates like the others but has no later lift.
		if (gameObject.transform.name == "Cream")
		{
			if (curPosition.x > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.y)
						{
							Destroy(gameObject.GetComponent<Drag1>());
							Destroy(gameObject.GetComponent<Animator>());
							GameObject.Find("Indi").transform.DOScale(new Vector2(0f, 0f), 0f);
							gameObject.transform.DOMove(new Vector2(0.82f, 0.98f), 0.5f);
							gameObject.transform.DORotate(new Vector3(0f, 0f, 92.57f), 0.5f).OnComplete(CreamMethod);
						}
					}
				}
			}
		}
		if (gameObject.transform.name == "Water")
		{
			if (curPosition.x > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.y)
						{
							Destroy(gameObject.GetComponent<Drag1>());
							Destroy(gameObject.GetComponent<Animator>());
							GameObject.Find("Indi").transform.DOScale(new Vector2(0f, 0f), 0f);
							gameObject.transform.DOMove(new Vector2(-0.9f, 0.94f), 0.5f);
							GameObject.Find("WaterA").GetComponent<SpriteRenderer>().DOFade(1f, 0f);
							GameObject.Find("Water").GetComponent<SpriteRenderer>().DOFade(0f, 0f);
							gameObject.transform.DORotate(new Vector3(0f, 0f, -100f), 0.5f).OnComplete(WaterMethod);
							gameObject.transform.DOMove(new Vector2(-0.85f, 1.41f), 1f).SetDelay(1f);
						}
					}
				}
			}
		}
		if (gameObject.transform.name == "Glue")
		{
			if (curPosition.x > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.y)
						{
							Destroy(gameObject.GetComponent<Drag1>());
							Destroy(gameObject.GetComponent<Animator>());
							GameObject.Find("Indi").transform.DOScale(new Vector2(0f, 0f), 0f);
							gameObject.transform.DOMove(new Vector2(-0.2f, 1.19f), 0.5f);
							gameObject.transform.DORotate(new Vector3(0f, 0f, 180f), 0.5f).OnComplete(GlueMethod);
							gameObject.transform.DOMove(new Vector2(-0.2f, 1.41f), 1f).SetDelay(1f);
						}
					}
				}
			}
		}
		// color keeps its Animator, and its pour chains to ColorMethod.
		if (gameObject.transform.name == "color")
		{
			if (curPosition.x > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.x)
			{
				if (curPosition.x < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.x)
				{
					if (curPosition.y > GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.min.y)
					{
						if (curPosition.y < GameObject.Find("Bowl").transform.GetComponent<Renderer>().bounds.max.y)
						{
							Destroy(gameObject.GetComponent<Drag1>());
							GameObject.Find("Indi").transform.DOScale(new Vector2(0f, 0f), 0f);
							gameObject.transform.DOMove(new Vector2(-0.95f, 0.7f), 0.5f);
							gameObject.transform.DORotate(new Vector3(0f, 0f, -53.89f), 0.5f).OnComplete(ColorMethod);
						}
					}
				}
			}
		}

		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}
	/// <summary>
	/// Runs when the Powder rotation finishes: it plays PP's particles and sound, grows PowderP to
	/// full size over 3 s, then sends Powder off to x 8. BoraxOut is attached to OnStart, so it
	/// fires when that move begins after its 3 s delay, about 3.5 s after the pour started.
	/// </summary>
	void BoraxMethod()
	{
		GameObject.Find("PP").GetComponent<ParticleSystem>().Play();
		GameObject.Find("PP").GetComponent<AudioSource>().Play();
		GameObject.Find("PowderP").transform.DOScale(new Vector3(1f, 1f, 1f), 3f);
		GameObject.Find("Powder").transform.DOMoveX(8f, 1f).SetDelay(3f).OnStart(BoraxOut);
	}
	/// <summary>
	/// Records the step in Mix1 and unlocks Soda by enabling its Animator and BoxCollider; the
	/// enabled collider is what lets Soda receive the mouse callbacks above.
	/// </summary>
	void BoraxOut()
	{
		GameManager.Instance.Mix1 = true;
		GameObject.Find("Soda").GetComponent<Animator>().enabled = true;
		GameObject.Find("Soda").GetComponent<BoxCollider>().enabled = true;
		PartPlay();
	}
	/// <summary>
	/// Soda's step mirrors BoraxMethod with SP and BoraxP; SodaOut then sets Mix2 and unlocks
	/// Cream.
	/// </summary>
	void SodaMethod()
	{
		GameObject.Find("SP").GetComponent<ParticleSystem>().Play();
		GameObject.Find("SP").GetComponent<AudioSource>().Play();
		GameObject.Find("BoraxP").transform.DOScale(new Vector3(1f, 1f, 1f), 3f);
		GameObject.Find("Soda").transform.DOMoveX(8f, 1f).SetDelay(3f).OnStart(SodaOut);
	}
	void SodaOut()
	{
		GameManager.Instance.Mix2 = true;
		GameObject.Find("Cream").GetComponent<Animator>().enabled = true;
		GameObject.Find("Cream").GetComponent<BoxCollider>().enabled = true;
		PartPlay();
	}
	/// <summary>
	/// Cream's step follows the same pattern with CP and CreamP; CreamOut then sets Mix3 and
	/// unlocks Water.
	/// </summary>
	void CreamMethod()
	{
		GameObject.Find("CP").GetComponent<ParticleSystem>().Play();
		GameObject.Find("CP").GetComponent<AudioSource>().Play();
		GameObject.Find("CreamP").transform.DOScale(new Vector3(1f, 1f, 1f), 3f);
		GameObject.Find("Cream").transform.DOMoveX(8f, 1f).SetDelay(3f).OnStart(CreamOut);
	}
	void CreamOut()
	{
		GameManager.Instance.Mix3 = true;
		GameObject.Find("Water").GetComponent<Animator>().enabled = true;
		GameObject.Find("Water").GetComponent<BoxCollider>().enabled = true;
		PartPlay();
	}
	/// <summary>
	/// Water's step follows the same pattern with WP and WaterP; WaterOut then sets Mix4 and
	/// unlocks Glue.
	/// </summary>
	void WaterMethod()
	{
		GameObject.Find("WP").GetComponent<ParticleSystem>().Play();
		GameObject.Find("WP").GetComponent<AudioSource>().Play();
		GameObject.Find("WaterP").transform.DOScale(new Vector3(1f, 1f, 1f), 3f);
		GameObject.Find("Water").transform.DOMoveX(8f, 1f).SetDelay(3f).OnStart(WaterOut);
	}
	void WaterOut()
	{
		GameManager.Instance.Mix4 = true;
		GameObject.Find("Glue").GetComponent<Animator>().enabled = true;
		GameObject.Find("Glue").GetComponent<BoxCollider>().enabled = true;
		PartPlay();
	}
	void GlueMethod()
	{
		GameObject.Find("GP").GetComponent<ParticleSystem>().Play();
		GameObject.Find("GP").GetComponent<AudioSource>().Play();
		GameObject.Find("GlueP").transform.DOScale(new Vector3(1f, 1f, 1f), 3f);
		GameObject.Find("Glue").transform.DOMoveX(8f, 1f).SetDelay(3f).OnStart(GlueOut);
	}
	/// <summary>
	/// GlueOut ends the unlock chain differently: instead of enabling components, it sets Mix5 and
	/// slides color in to x -3.09 after 0.5 s.
	/// </summary>
	void GlueOut()
	{
		PartPlay();
		GameManager.Instance.Mix5 = true;
		GameObject.Find("color").transform.DOMoveX(-3.09f, 1f).SetDelay(0.5f);
	}
	/// <summary>
	/// Each Out step calls this to play the Hit particles and call elnerex.click().
	/// </summary>
	void PartPlay()
	{
		GameObject.Find("Hit").GetComponent<ParticleSystem>().Play();
		elnerex.click();
	}
	/// <summary>
	/// color's pour grows ColorP over 3 s and moves color out to x -8. ColorOut then slides the
	/// Blender in to x -2.47, the last step of the chain.
	/// </summary>
	void ColorMethod()
	{
		GameObject.Find("P1").GetComponent<ParticleSystem>().Play();
		GameObject.Find("P1").GetComponent<AudioSource>().Play();
		GameObject.Find("ColorP").transform.DOScale(new Vector3(1f, 1f, 1f), 3f);
		GameObject.Find("color").transform.DOMoveX(-8f, 1f).SetDelay(3f).OnStart(ColorOut);
	}
	void ColorOut()
	{
		GameObject.Find("Blender").transform.DOMoveX(-2.47f, 1f).SetDelay(0.5f);
	}
	/// <summary>
	/// Shows the cursor and returns the object to DefaultPosition; items that already poured have
	/// lost this component and never reach here.
	/// </summary>
	void OnMouseUp()
	{
		Cursor.visible = true;
		gameObject.transform.position = DefaultPosition;

		if (gameObject.transform.name == "Powder" || gameObject.transform.name == "Soda" || gameObject.transform.name == "Flavor" || gameObject.transform.name == "Cream" || gameObject.transform.name == "Water" || gameObject.transform.name == "Glue" || gameObject.transform.name == "Spoon")
		{
			GameObject.Find("Indi").transform.DOScale(new Vector2(0f, 0f), 0f);
		}
		// The Mix Animator and jelly effect stop whenever the Blender is released, and start again
		// on the next drag inside the bowl.
		if (gameObject.transform.name == "Blender")
		{
			GameObject.Find("Mix").GetComponent<Animator>().enabled = false;
			GameObject.Find("Mix").GetComponent<_2dxFX_Jelly>().enabled = false;
		}


		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
}
