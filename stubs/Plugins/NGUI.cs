// Stand-in for NGUI, the UI plug-in: plain fields for what src/ sets, and tweens that play while
// enabled (Play() enables one, Reset() puts it back to its start).
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UISpriteAnimation : MonoBehaviour
{
	public void Reset()
	{
	}
}

public class UIRoot : MonoBehaviour
{
	public enum Scaling
	{
		PixelPerfect,
		FixedSize,
		FixedSizeOnMobiles,
	}

	public Scaling scalingStyle = Scaling.PixelPerfect;
	public int manualHeight = 720;
	public int minimumHeight = 320;
	public int maximumHeight = 1536;
}

public class UITweener : MonoBehaviour
{
	public float duration = 1f;
	public float tweenFactor;

	void Update()
	{
		tweenFactor = System.Math.Min(1f, tweenFactor + Time.deltaTime / duration);
	}

	public void Play()
	{
		enabled = true;
	}

	public void Reset()
	{
		tweenFactor = 0f;
	}
}

public class TweenAlpha : UITweener
{
}

public class TweenScale : UITweener
{
}

public class TweenPosition : UITweener
{
}

public class TweenRotation : UITweener
{
}
