// Stand-in for iTween (the tween plug-in). Each call adds an iTween component to the target that
// moves it over the frames and then removes itself: MoveTo (to "position", or along the points of
// "path", straight from point to point), ScaleTo ("scale"), RotateTo ("rotation", Euler angles),
// PunchPosition (a decaying swing of "amount" or "x"/"y"/"z" that ends where it began) and
// ShakePosition (a decaying random shake of "amount" that ends where it began). The length is
// "time" seconds (1 by default), or the distance over "speed"; "easetype" (an EaseType or its
// name) shapes the pace, "ignoretimescale" uses unscaled time and "orientToPath" turns a mover to
// face its way. At the end it sends the message named "oncomplete" to "oncompletetarget" (the
// target itself by default) with "oncompleteparams". A new tween of the same kind on an object
// replaces the one running there.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType
	{
		linear,
		easeInCubic,
		easeOutQuint,
	}

	enum Kind
	{
		Move,
		Scale,
		Rotate,
		Punch,
		Shake,
	}

	Kind kind;
	Hashtable args;
	float time;
	float elapsed;
	EaseType ease;
	bool realTime;
	bool orientToPath;
	bool stopped;
	Vector3 start;
	Vector3 end;
	Vector3[] path;
	Quaternion startRotation;
	Quaternion endRotation;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable(StringComparer.OrdinalIgnoreCase);
		for (int i = 0; i + 1 < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = Launch(target, Kind.Move, args);
		tween.start = target.transform.position;
		if (args.Contains("path"))
		{
			Vector3[] points = (Vector3[])args["path"];
			tween.path = new Vector3[points.Length + 1];
			tween.path[0] = tween.start;
			Array.Copy(points, 0, tween.path, 1, points.Length);
		}
		else
		{
			tween.path = new Vector3[] { tween.start, (Vector3)args["position"] };
		}
		tween.end = tween.path[tween.path.Length - 1];
		tween.time = tween.TimeFor(PathLength(tween.path));
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		iTween tween = Launch(target, Kind.Scale, args);
		tween.start = target.transform.localScale;
		tween.end = (Vector3)args["scale"];
		tween.time = tween.TimeFor(Vector3.Distance(tween.start, tween.end));
	}

	public static void RotateTo(GameObject target, Hashtable args)
	{
		iTween tween = Launch(target, Kind.Rotate, args);
		tween.startRotation = target.transform.rotation;
		tween.endRotation = Quaternion.Euler((Vector3)args["rotation"]);
		tween.time = tween.TimeFor(Quaternion.Angle(tween.startRotation, tween.endRotation));
	}

	public static void PunchPosition(GameObject target, Hashtable args)
	{
		iTween tween = Launch(target, Kind.Punch, args);
		tween.start = target.transform.localPosition;
		tween.end = Amount(args);
		tween.time = tween.TimeFor(0f);
	}

	public static void ShakePosition(GameObject target, Hashtable args)
	{
		iTween tween = Launch(target, Kind.Shake, args);
		tween.start = target.transform.localPosition;
		tween.end = Amount(args);
		tween.time = tween.TimeFor(0f);
	}

	static iTween Launch(GameObject target, Kind kind, Hashtable args)
	{
		foreach (iTween running in target.GetComponents<iTween>())
		{
			if (running.kind == kind && !running.stopped)
			{
				running.stopped = true;
				Destroy(running);
			}
		}
		iTween tween = target.AddComponent<iTween>();
		tween.kind = kind;
		tween.args = args;
		tween.ease = EaseOf(args["easetype"]);
		tween.realTime = args.Contains("ignoretimescale") && (bool)args["ignoretimescale"];
		tween.orientToPath = args.Contains("orienttopath") && (bool)args["orienttopath"];
		return tween;
	}

	float TimeFor(float distance)
	{
		if (args.Contains("speed"))
		{
			float speed = Convert.ToSingle(args["speed"]);
			return speed > 0f ? distance / speed : 0f;
		}
		return args.Contains("time") ? Convert.ToSingle(args["time"]) : 1f;
	}

	static Vector3 Amount(Hashtable args)
	{
		if (args.Contains("amount"))
			return (Vector3)args["amount"];
		return new Vector3(Number(args, "x"), Number(args, "y"), Number(args, "z"));
	}

	static float Number(Hashtable args, string key)
	{
		return args.Contains(key) ? Convert.ToSingle(args[key]) : 0f;
	}

	static EaseType EaseOf(object value)
	{
		if (value is EaseType)
			return (EaseType)value;
		EaseType named;
		if (value is string && Enum.TryParse((string)value, true, out named))
			return named;
		return EaseType.linear;
	}

	static float PathLength(Vector3[] points)
	{
		float length = 0f;
		for (int i = 1; i < points.Length; ++i)
			length += Vector3.Distance(points[i - 1], points[i]);
		return length;
	}

	static Vector3 PointAlong(Vector3[] points, float t)
	{
		float along = Mathf.Clamp01(t) * PathLength(points);
		for (int i = 1; i < points.Length; ++i)
		{
			float part = Vector3.Distance(points[i - 1], points[i]);
			if (along <= part && part > 0f)
				return Vector3.Lerp(points[i - 1], points[i], along / part);
			along -= part;
		}
		return points[points.Length - 1];
	}

	float Eased(float t)
	{
		switch (ease)
		{
			case EaseType.easeInCubic: return t * t * t;
			case EaseType.easeOutQuint: return 1f - Mathf.Pow(1f - t, 5f);
			default: return t;
		}
	}

	void Update()
	{
		if (stopped)
			return;
		elapsed += realTime ? Time.unscaledDeltaTime : Time.deltaTime;
		bool finished = elapsed >= time;
		float t = finished ? 1f : elapsed / time;
		Apply(t, finished);
		if (finished)
		{
			stopped = true;
			Destroy(this);
			Complete();
		}
	}

	void Apply(float t, bool finished)
	{
		Transform target = transform;
		switch (kind)
		{
			case Kind.Move:
				Vector3 next = PointAlong(path, Eased(t));
				if (orientToPath && next != target.position)
					target.rotation = Quaternion.LookRotation(next - target.position);
				target.position = next;
				break;
			case Kind.Scale:
				target.localScale = Vector3.LerpUnclamped(start, end, Eased(t));
				break;
			case Kind.Rotate:
				target.rotation = Quaternion.SlerpUnclamped(startRotation, endRotation, Eased(t));
				break;
			case Kind.Punch:
				target.localPosition = finished ? start : start + end * (Mathf.Sin(t * Mathf.PI * 2f) * (1f - t));
				break;
			case Kind.Shake:
				Vector3 shake = new Vector3(UnityEngine.Random.Range(-end.x, end.x), UnityEngine.Random.Range(-end.y, end.y), UnityEngine.Random.Range(-end.z, end.z));
				target.localPosition = finished ? start : start + shake * (1f - t);
				break;
		}
	}

	void Complete()
	{
		string method = args["oncomplete"] as string;
		if (string.IsNullOrEmpty(method))
			return;
		GameObject receiver = args.Contains("oncompletetarget") ? (GameObject)args["oncompletetarget"] : gameObject;
		receiver.SendMessage(method, args["oncompleteparams"], SendMessageOptions.DontRequireReceiver);
	}
}
