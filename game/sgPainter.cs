/*
 * Lets the player scratch away a covering image by dragging with the left mouse button. Awake
 * copies the loaded image into an editable texture and maps the scratcher transform to a screen
 * rectangle. Update converts each dragged mouse position into texture pixels and passes
 * consecutive points to Eraser, which paints transparent lines. OnGUI draws the result, and
 * ReStart restores the untouched image.
 */
using System;
using UnityEngine;

[Serializable]
public class sgPainter : MonoBehaviour
{
	public sgPainter()
	{
		// Update divides texture coordinates by zoom; at 1 they are only rounded to whole pixels.
		this.isShowingEffect = true;
		this.zoom = 1;
		this.AntiAlias = Samples.Samples4;
	}

	public virtual void Awake()
	{
		this.sm_w = Screen.width / SM.realWidth;
		this.sm_h = Screen.height / SM.realHeight;
		this.scratcherImage = (Texture2D)Instantiate(Resources.Load(this.str_scratcher_image_url));
		// Editing happens on this copy, leaving scratcherImage intact for ReStart.
		this.texture = new Texture2D(this.scratcherImage.width, this.scratcherImage.height, TextureFormat.ARGB32, false);
		this.texture.SetPixels32(this.scratcherImage.GetPixels32());
		this.texture.Apply();
		// The centre-based local position and scale become a top-left GUI rectangle, with y
		// flipped because GUI coordinates grow downward.
		float x = (this.scratcher.localPosition.x - this.scratcher.localScale.x / 2f) * this.sm_w + Screen.width / 2;
		float y = Screen.height / 2 - (this.scratcher.localPosition.y + this.scratcher.localScale.y / 2f) * this.sm_h;
		float width = this.scratcher.localScale.x * this.sm_w;
		float height = this.scratcher.localScale.y * this.sm_h;
		this.textureRect = new Rect(x, y, width, height);
		// Screen-to-texture scale: a 400-pixel-wide image drawn 200 pixels wide gives kx = 2.
		this.kx = this.scratcherImage.width / this.textureRect.width;
		this.ky = this.scratcherImage.height / this.textureRect.height;
	}

	public virtual void ReStart()
	{
		Destroy(this.texture);
		this.texture = new Texture2D(this.scratcherImage.width, this.scratcherImage.height, TextureFormat.ARGB32, false);
		this.texture.SetPixels32(this.scratcherImage.GetPixels32());
		this.texture.Apply();
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Vector2 mousePosition = Input.mousePosition;
		// Input gives y from the bottom, so it is flipped to match the GUI rectangle's top-left
		// origin.
		mousePosition.y = Screen.height - mousePosition.y;
		if (Input.GetMouseButton(0) && this.textureRect.x < mousePosition.x && this.textureRect.x + this.textureRect.width > mousePosition.x && this.textureRect.y < mousePosition.y && this.textureRect.y + this.textureRect.height > mousePosition.y)
		{
			this.dragEnd = mousePosition - new Vector2(this.textureRect.x, this.textureRect.y);
			this.dragEnd.x = Mathf.Clamp(this.dragEnd.x, 0f, this.textureRect.width);
			// Flipped back, since texture pixel rows count from the bottom.
			this.dragEnd.y = this.textureRect.height - Mathf.Clamp(this.dragEnd.y, 0f, this.textureRect.height);
			this.dragEnd.x = this.dragEnd.x * this.kx;
			this.dragEnd.y = this.dragEnd.y * this.ky;
			this.dragEnd.x = Mathf.Round(this.dragEnd.x / this.zoom);
			this.dragEnd.y = Mathf.Round(this.dragEnd.y / this.zoom);
			this.Eraser(this.dragEnd, this.preDrag);
		}
		// Releasing the button clears both points, so the next press starts a new stroke instead
		// of joining the last one.
		if (Input.GetMouseButtonUp(0) && this.preDrag != Vector2.zero)
		{
			this.preDrag = Vector2.zero;
			this.dragEnd = Vector2.zero;
		}
		this.preDrag = this.dragEnd;
	}

	public virtual void Eraser(Vector2 p1, Vector2 p2)
	{
		Drawing.NumSamples = this.AntiAlias;
		if (p2 == Vector2.zero)
		{
			// With no previous point, both ends match and a single dab is painted.
			p2 = p1;
		}
		// Alpha 0 makes the painted pixels transparent.
		Drawing.PaintLine(p1, p2, 50, new Color32(0, 0, 0, 0), 50, this.texture);
		this.texture.Apply();
		this.isStartScrach = true;
	}

	public virtual void OnGUI()
	{
		if (this.isShowingEffect)
		{
			// Draws on the repaint event only, however many other GUI events the frame has.
			if (Event.current.type == EventType.Repaint)
			{
				GUI.DrawTexture(this.textureRect, this.texture);
			}
		}
	}

	public virtual void Main()
	{
	}

	public Transform scratcher;

	public string str_scratcher_image_url;

	private Texture2D texture;

	private Texture2D beforeT;

	private Rect textureRect;

	public Camera ca;

	private float kx;

	private float ky;

	private float sm_w;

	private float sm_h;

	public bool isShowingEffect;

	public bool isStartScrach;

	private Texture2D scratcherImage;

	private Vector2 dragStart;

	private Vector2 dragEnd;

	private Vector2 preDrag;

	private int zoom;

	private Samples AntiAlias;
}
