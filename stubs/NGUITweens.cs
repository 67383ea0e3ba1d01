// A small working replacement for NGUI's TweenPosition, TweenRotation and TweenScale, written from
// their callers in src/. A tween runs from `from` to `to` over `duration` (1 s) after `delay` while it
// is enabled; at the end it disables itself and calls onFinished, which a scene may set. Enabled
// again, or on PlayForward, it starts again from `from`. A new tween's from and to are the object's
// current value.
using System;
using UnityEngine;

public abstract class UITweener : MonoBehaviour {
	public Vector3 from, to;
	public float delay, duration = 1f;
	public Action onFinished;
	float elapsed;

	protected abstract Vector3 Value { get; set; }

	public void PlayForward() {
		elapsed = 0;
		enabled = true;
	}

	internal override void OnEnabled() {
		elapsed = 0;
	}

	internal override void Attach() {
		from = to = Value;
	}

	void Update() {
		elapsed += Time.deltaTime;
		if (elapsed < delay) return;
		float t = (elapsed - delay) / duration;
		Value = Vector3.Lerp(from, to, t);
		if (t < 1) return;
		enabled = false;
		if (onFinished != null) onFinished();
	}
}

public class TweenPosition : UITweener {
	protected override Vector3 Value { get { return transform.localPosition; } set { transform.localPosition = value; } }
}

public class TweenRotation : UITweener {
	protected override Vector3 Value { get { return transform.localRotation.eulerAngles; } set { transform.localRotation = Quaternion.Euler(value.x, value.y, value.z); } }
}

public class TweenScale : UITweener {
	protected override Vector3 Value { get { return transform.localScale; } set { transform.localScale = value; } }
}
