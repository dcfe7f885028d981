// Stand-in for iTween: ValueTo and Pause.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		easeOutQuad
	}

	private Hashtable args;
	private float startTime;
	private bool paused;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
		{
			hash[args[i]] = args[i + 1];
		}
		return hash;
	}

	public static void ValueTo(GameObject target, Hashtable args)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.args = args;
		tween.startTime = Time.time;
	}

	public static void Pause(GameObject target)
	{
		iTween tween = target.GetComponent<iTween>();
		if (tween != null)
		{
			tween.paused = true;
		}
	}

	private void Update()
	{
		if (paused)
		{
			return;
		}
		// Only from, to, time and onupdate are read, so easetype is ignored, unlike in iTween.
		float from = (float)args["from"], to = (float)args["to"];
		float t = System.Math.Min((Time.time - startTime) / (float)args["time"], 1);
		gameObject.SendMessage((string)args["onupdate"], t < 1 ? from + (to - from) * t * (2 - t) : to);
		if (t == 1)
		{
			DestroyImmediate(this);
		}
	}
}
