// Stand-in for the NGUI user-interface toolkit: the widgets the scripts read and write (labels,
// sprites, progress bars and sliders kept within 0..1), buttons that run the handlers the scene binds
// to them when clicked (UIButton.current is the button being clicked; a disabled or inactive button
// ignores clicks), and TweenScale, which plays while enabled and disables itself at the end.
using System.Collections.Generic;
using UnityEngine;

public class UIRect : MonoBehaviour
{
	/// <summary>The nearest UIRect above this one in the hierarchy.</summary>
	public UIRect parent
	{
		get
		{
			for (Transform t = transform.parent; t != null; t = t.parent)
			{
				UIRect rect = t.GetComponent<UIRect>();
				if (rect != null)
					return rect;
			}
			return null;
		}
	}
}

public class UIWidget : UIRect
{
	public Color color = Color.white;
}

public class UILabel : UIWidget
{
	public string text = "";
}

public class UISprite : UIWidget { }

public class UIProgressBar : UIWidget
{
	[SerializeField] float mValue = 1f;

	public float value { get { return mValue; } set { mValue = Mathf.Clamp01(value); } }
}

public class UISlider : UIProgressBar { }

public class EventDelegate
{
	public delegate void Callback();

	readonly Callback mCallback;

	public EventDelegate(Callback call) { mCallback = call; }

	public static void Execute(List<EventDelegate> list)
	{
		foreach (EventDelegate del in list.ToArray())
			del.mCallback();
	}
}

public class UIButton : MonoBehaviour
{
	public static UIButton current;

	public List<EventDelegate> onClick = new List<EventDelegate>();

	[SerializeField] bool mIsEnabled = true;

	public bool isEnabled { get { return enabled && mIsEnabled; } set { mIsEnabled = value; } }

	/// <summary>The click message the input system sends to the pressed object.</summary>
	void OnClick()
	{
		if (current != null || !isEnabled)
			return;
		current = this;
		try
		{
			EventDelegate.Execute(onClick);
		}
		finally
		{
			current = null;
		}
	}
}

public class TweenScale : MonoBehaviour
{
	public Vector3 from = Vector3.one;
	public Vector3 to = Vector3.one;
	public float duration = 1f;
	float mFactor;

	public void ResetToBeginning()
	{
		mFactor = 0f;
		transform.localScale = from;
	}

	void Update()
	{
		mFactor += Time.deltaTime / duration;
		transform.localScale = Vector3.Lerp(from, to, mFactor);
		if (mFactor >= 1f)
			enabled = false;
	}
}
