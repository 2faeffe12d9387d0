// A small working replacement for the iTween animation script: ScaleFrom, linear.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear }

	Vector3 from, to;
	float delay, time, elapsed;

	public static Hashtable Hash(params object[] args)
	{
		var hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void ScaleFrom(GameObject target, Hashtable args)
	{
		var tween = target.AddComponent<iTween>();
		tween.to = target.transform.localScale;
		tween.from = new Vector3(Get(args, "x", tween.to.x), Get(args, "y", tween.to.y), Get(args, "z", tween.to.z));
		tween.delay = Get(args, "delay", 0);
		tween.time = Get(args, "time", 1);
		target.transform.localScale = tween.from;
	}

	static float Get(Hashtable args, string key, float otherwise) => args.ContainsKey(key) ? Convert.ToSingle(args[key]) : otherwise;

	void Update()
	{
		// A finished tween just returns and stays on the object; real iTween destroys its
		// component when done.
		if (elapsed > delay + time)
			return;
		elapsed += Time.deltaTime;
		transform.localScale = from + (to - from) * Math.Clamp((elapsed - delay) / time, 0, 1);
	}
}
