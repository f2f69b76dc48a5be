/*
 * Shows a fraction by cutting the fill sprite's width. Setting value rebuilds the sprite at value
 * times the original width. minusValue subtracts from znachenie and sets value to znachenie /
 * startfill.
 */
using UnityEngine;

public class ProgressBar : MonoBehaviour {
	public SpriteRenderer fill;
	private float fillWidth;
	private float fillHeight;
	private float _value;
	public float znachenie =120f;
	public float startfill = 120f;

	// Use this for initialization
	void Start () {
		fillWidth = fill.sprite.rect.width;
		fillHeight = fill.sprite.rect.height;
		value = 1f;
	}
	
	public float value
	{
		get { return _value; }
		set 
		{
			_value = value;
			Rect newRect = new Rect(0f,0f,Mathf.Max(1f,_value*fillWidth), fillHeight);
			// The pivot at 0.5 / value keeps the original centre fixed. For example, at 0.5 the
			// pivot falls on the right edge of the halved rect, so the bar shrinks from the right.
			fill.sprite = Sprite.Create(fill.sprite.texture, newRect, new Vector2((_value > 0) ? 0.5f/_value:0, 0.5f));
		}
	}

	public void minusValue(float k)
	{
		znachenie -= k;
		value = znachenie/startfill;
	}
}
