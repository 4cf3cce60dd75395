// Part of the host's part (stands in for the phone's touch screen, back key and display): one input
// line at a time.
//   wait N | wait Ns          run N frames | N seconds of frames
//   wait NAME                 run frames until NAME is active (at most a minute of game time)
//   wait NAME: TEXT           run frames until an active NAME shows a text containing TEXT (as long)
//   click NAME                a tap: pointer down, up and click handlers (Button, EventTrigger ...),
//                             none under a CanvasGroup that blocks raycasts
//   type NAME TEXT            an InputField's text, then its end of edit
//   press at NAME | drag at NAME | release at NAME
//                             the mouse/touch state the game reads, NAME under the pointer; as
//                             Unity's event system: press is a pointer down on NAME, drag moves the
//                             pointer over NAME (exit and enter) and drags what was pressed, release
//                             is the pointer up (click, drop, end of drag)
//   drag NAME to NAME         a drag and drop: press and hold on the first, drag it over the second, drop
//   key escape                the back key (any KeyCode name)
//   pause Ns                  the game in the background for N seconds, and back (OnApplicationPause)
//   find NAME                 prints NAME's path if it is active (e.g. a badge that shows no text)
//   screen                    the active objects that show a text: "path: text", and the playing
//                             animations: "path [animation]: state"
//   screen when NAME          the screen at the end of the first frame from now in which NAME is
//                             active (e.g. a loading overlay that is up for one frame)
//   clipboard                 what the clipboard holds (what a paste would give): "clipboard: text"
//   quit                      ends the run
// NAME is an object's name or a path of names (Parent/Child), looked up among the active objects:
// first match, roots in order, depth first; "X" also matches a clone named "X(Clone)", and "X{TEXT}"
// one of those under which an active text shows TEXT.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.Headless;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace HeadlessPlayer
{
	class Commands
	{
		/// <summary>Frames run after each input line.</summary>
		public const int FramesBetweenLines = 3;

		/// <summary>Seconds of game time that wait NAME waits at most.</summary>
		const float WaitLimit = 60f;

		/// <summary>Runs one line; false when the run is to end.</summary>
		public bool Run(string line)
		{
			Console.WriteLine("> " + line);
			string[] words = line.Split((char[])null, 2, StringSplitOptions.RemoveEmptyEntries);
			string rest = words.Length > 1 ? words[1].Trim() : "";
			switch (words[0].ToLowerInvariant())
			{
				case "wait": Wait(rest); break;
				case "click": Click(rest); break;
				case "type": Type(rest); break;
				case "press": Pointer(rest, "press"); break;
				case "drag": if (rest.StartsWith("at ")) Pointer(rest, "drag"); else DragTo(rest); break;
				case "release": Pointer(rest, "release"); break;
				case "key": Key(rest); break;
				case "pause": Pause(rest); break;
				case "find": Found(rest); break;
				case "screen": if (rest.StartsWith("when ")) screenWhen = rest.Substring(5).Trim().Split('/'); else Screen(); break;
				case "clipboard": Console.WriteLine("clipboard: " + UniClipboard.GetText()); break;
				case "quit": return false;
				default: Console.WriteLine("Player: unknown input: " + line); break;
			}
			return true;
		}

		static void Wait(string arg)
		{
			bool seconds = arg.EndsWith("s");
			double amount;
			if (double.TryParse(seconds ? arg.Substring(0, arg.Length - 1) : arg, NumberStyles.Float, CultureInfo.InvariantCulture, out amount))
			{
				Program.RunFrames((int)Math.Ceiling(seconds ? amount / Host.FrameStep : amount));
				return;
			}
			int colon = arg.IndexOf(": ");
			string text = colon < 0 ? null : arg.Substring(colon + 2);
			string[] path = (colon < 0 ? arg : arg.Substring(0, colon)).Split('/');
			for (int frames = 0; Search(path) == null || (text != null && !Shown(Search(path)).Contains(text)); frames++)
			{
				if (Host.QuitRequested) return;
				if (frames * Host.FrameStep >= WaitLimit)
				{
					Console.WriteLine("Player: no active object " + arg + " after " + WaitLimit + " s");
					return;
				}
				Program.RunFrames(1);
			}
		}

		// ---- taps ----

		static void Click(string name)
		{
			GameObject target = Find(name);
			if (target == null || Blocked(target, name)) return;
			PointerEventData data = new PointerEventData(null) { position = ScreenPoint(target), pressPosition = ScreenPoint(target), pointerEnter = target, pointerPress = target, clickCount = 1 };
			Host.PointerTarget = target;
			Host.PointerPosition = ScreenPoint(target);
			Execute<IPointerDownHandler>(target, h => h.OnPointerDown(data));
			Program.RunFrames(1);
			Execute<IPointerUpHandler>(target, h => h.OnPointerUp(data));
			Execute<IPointerClickHandler>(target, h => h.OnPointerClick(data));
			Host.PointerTarget = null;
		}

		/// <summary>As Unity's raycaster: an object under a CanvasGroup that blocks no raycasts is not hit, the touch reaches nothing; a note says so.</summary>
		static bool Blocked(GameObject target, string name)
		{
			for (Transform t = target.transform; t != null; t = t.parent)
			{
				CanvasGroup group;
				if (t.gameObject.TryGetComponent(out group) && group.isActiveAndEnabled && !group.blocksRaycasts)
				{
					Console.WriteLine("Player: " + name + " takes no touch (a CanvasGroup on " + t.name + " blocks raycasts)");
					return true;
				}
			}
			return false;
		}

		/// <summary>As Unity's event system: the nearest object from the target upwards with an active handler of that kind gets it; that object, or null.</summary>
		static GameObject Execute<T>(GameObject target, Action<T> call) where T : class
		{
			GameObject handler = Handler<T>(target);
			if (handler != null) Send(handler, call);
			return handler;
		}

		/// <summary>The nearest object from the target upwards with an active handler of that kind.</summary>
		static GameObject Handler<T>(GameObject target) where T : class
		{
			for (Transform t = target.transform; t != null; t = t.parent)
				if (Handlers<T>(t.gameObject).Count > 0) return t.gameObject;
			return null;
		}

		/// <summary>Calls that object's own active handlers of that kind.</summary>
		static void Send<T>(GameObject go, Action<T> call) where T : class
		{
			foreach (T handler in Handlers<T>(go))
			{
				try
				{
					call(handler);
				}
				catch (Exception e)
				{
					Debug.LogException(e);
				}
			}
		}

		static List<T> Handlers<T>(GameObject go) where T : class
		{
			List<T> handlers = new List<T>();
			foreach (Component c in go.GetComponents<Component>())
			{
				Behaviour b = c as Behaviour;
				if (c is T && (b == null || b.isActiveAndEnabled)) handlers.Add(c as T);
			}
			return handlers;
		}

		/// <summary>As Unity's event system does it for a touch that holds, moves and lifts: pointer down, (a hold of half a second),
		/// begin drag and drag on the object, drag again with the pointer over the target, then pointer up, drop on the target and end drag.</summary>
		static void DragTo(string arg)
		{
			int to = arg.IndexOf(" to ", StringComparison.Ordinal);
			if (to < 0)
			{
				Console.WriteLine("Player: drag NAME to NAME");
				return;
			}
			GameObject target = Find(arg.Substring(0, to).Trim());
			GameObject over = Find(arg.Substring(to + 4).Trim());
			if (target == null || over == null || Blocked(target, arg.Substring(0, to).Trim())) return;
			PointerEventData data = new PointerEventData(null) { position = ScreenPoint(target), pressPosition = ScreenPoint(target), pointerEnter = target, pointerPress = target };
			Host.PointerTarget = target;
			Host.PointerPosition = ScreenPoint(target);
			Execute<IPointerDownHandler>(target, h => h.OnPointerDown(data));
			Program.RunFrames((int)Math.Ceiling(0.5 / Host.FrameStep));
			data.dragging = true;
			Execute<IBeginDragHandler>(target, h => h.OnBeginDrag(data));
			Execute<IDragHandler>(target, h => h.OnDrag(data));
			Program.RunFrames(1);
			Host.PointerTarget = over;
			Host.PointerPosition = ScreenPoint(over);
			data.delta = (Vector2)ScreenPoint(over) - data.position;
			data.position = ScreenPoint(over);
			data.pointerEnter = over;
			Execute<IDragHandler>(target, h => h.OnDrag(data));
			Program.RunFrames(1);
			Execute<IPointerUpHandler>(target, h => h.OnPointerUp(data));
			Execute<IDropHandler>(over, h => h.OnDrop(data));
			Execute<IEndDragHandler>(target, h => h.OnEndDrag(data));
			Host.PointerTarget = null;
		}

		static void Type(string arg)
		{
			int space = arg.IndexOf(' ');
			string name = space < 0 ? arg : arg.Substring(0, space);
			string text = space < 0 ? "" : arg.Substring(space + 1);
			GameObject target = Find(name);
			if (target == null) return;
			InputField field;
			TMPro.TMP_InputField tmpField;
			target.TryGetComponent(out field);
			target.TryGetComponent(out tmpField);
			try
			{
				if (field != null)
				{
					field.ActivateInputField();
					field.text = text;
					field.DeactivateInputField();
				}
				else if (tmpField != null) tmpField.text = text;
				else Console.WriteLine("Player: " + name + " has no input field");
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}

		// ---- mouse state ----

		// The event system's state between input lines: what the pointer is over, what it pressed and drags.
		static GameObject hovered, pressed, dragged;
		static bool dragging;
		static PointerEventData pointer;

		static void Pointer(string arg, string what)
		{
			if (!arg.StartsWith("at ")) Console.WriteLine("Player: " + what + " at NAME");
			GameObject target = Find(arg.StartsWith("at ") ? arg.Substring(3).Trim() : arg);
			if (target == null) return;
			Host.PointerTarget = target;
			Host.PointerPosition = ScreenPoint(target);
			if (what == "press") Host.PointerDown();
			if (what == "release") Host.PointerUp();

			if (what == "press" || pointer == null)
			{
				pointer = new PointerEventData(null) { pressPosition = ScreenPoint(target), clickCount = 1 };
				dragging = false;
			}
			pointer.delta = (Vector2)ScreenPoint(target) - pointer.position;
			pointer.position = ScreenPoint(target);
			Hover(target);
			if (what == "press")
			{
				pressed = Execute<IPointerDownHandler>(target, h => h.OnPointerDown(pointer)) ?? Handler<IPointerClickHandler>(target);
				dragged = Handler<IDragHandler>(target);
				pointer.pointerPress = pressed;
			}
			else if (what == "drag" && dragged != null)
			{
				if (!dragging) Execute<IBeginDragHandler>(dragged, h => h.OnBeginDrag(pointer));
				dragging = pointer.dragging = true;
				Execute<IDragHandler>(dragged, h => h.OnDrag(pointer));
			}
			else if (what == "release")
			{
				if (pressed != null) Execute<IPointerUpHandler>(pressed, h => h.OnPointerUp(pointer));
				if (pressed != null && !dragging && pressed == Handler<IPointerClickHandler>(target)) Execute<IPointerClickHandler>(pressed, h => h.OnPointerClick(pointer));
				if (dragging) Execute<IDropHandler>(target, h => h.OnDrop(pointer));
				if (dragging && dragged != null) Execute<IEndDragHandler>(dragged, h => h.OnEndDrag(pointer));
				pressed = dragged = null;
				dragging = false;
			}
		}

		/// <summary>As Unity's event system when the pointer moves: exit for the objects it left, enter for those it is now over (the target and its parents).</summary>
		static void Hover(GameObject target)
		{
			List<GameObject> before = Chain(hovered), after = Chain(target);
			pointer.pointerEnter = target;
			foreach (GameObject go in before)
				if (!after.Contains(go)) Send<IPointerExitHandler>(go, h => h.OnPointerExit(pointer));
			foreach (GameObject go in after)
				if (!before.Contains(go)) Send<IPointerEnterHandler>(go, h => h.OnPointerEnter(pointer));
			hovered = target;
		}

		static List<GameObject> Chain(GameObject go)
		{
			List<GameObject> chain = new List<GameObject>();
			for (Transform t = go == null ? null : go.transform; t != null; t = t.parent) chain.Add(t.gameObject);
			return chain;
		}

		/// <summary>A UI object's position is in screen points already; a world object's is seen through the main camera.</summary>
		static Vector3 ScreenPoint(GameObject go)
		{
			if (go.GetComponentInParent<Canvas>() != null || Camera.main == null) return go.transform.position;
			return Camera.main.WorldToScreenPoint(go.transform.position);
		}

		static void Key(string arg)
		{
			KeyCode key;
			if (Enum.TryParse(arg, true, out key)) Host.KeyDown(key);
			else Console.WriteLine("Player: no key " + arg);
		}

		static string[] screenWhen;

		/// <summary>Run after each frame: the screen of a pending "screen when NAME" once NAME is active.</summary>
		public static void AfterFrame()
		{
			if (screenWhen == null || Search(screenWhen) == null) return;
			screenWhen = null;
			Screen();
		}

		// ---- the phone's background ----

		/// <summary>
		/// The game goes to the background for N seconds and comes back: OnApplicationPause(true), the phone's
		/// clock N seconds on with no frame run, OnApplicationPause(false). The client measures the absence
		/// with DateTime.Now (UTC plus the local zone's offset), so the clock is moved on by giving the process
		/// a local zone that much further ahead (whole minutes; at most 14 h from UTC in all).
		/// </summary>
		static void Pause(string arg)
		{
			double seconds;
			if (!arg.EndsWith("s") || !double.TryParse(arg.Substring(0, arg.Length - 1), NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			{
				Console.WriteLine("Player: pause Ns");
				return;
			}
			Host.SendMessageToAll("OnApplicationPause", true);
			TimeSpan offset = TimeZoneInfo.Local.GetUtcOffset(DateTime.UtcNow) + TimeSpan.FromMinutes(Math.Ceiling(seconds / 60));
			object zones = typeof(TimeZoneInfo).GetField("s_cachedData", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
			zones.GetType().GetField("_localTimeZone", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(zones, TimeZoneInfo.CreateCustomTimeZone("Player", offset, "Player", "Player"));
			Host.SendMessageToAll("OnApplicationPause", false);
		}

		// ---- looking ----

		/// <summary>The first active object at that name or path (roots in order, depth first); null and a note if none.</summary>
		static GameObject Find(string name)
		{
			GameObject found = Search(name.Split('/'));
			if (found == null) Console.WriteLine("Player: no active object " + name);
			return found;
		}

		static GameObject Search(string[] path)
		{
			foreach (GameObject root in Host.Roots())
			{
				GameObject found = Search(root, path);
				if (found != null) return found;
			}
			return null;
		}

		static GameObject Search(GameObject go, string[] path)
		{
			if (!go.activeInHierarchy) return null;
			if (Matches(go.transform, path)) return go;
			foreach (Transform child in go.transform)
			{
				GameObject found = Search(child.gameObject, path);
				if (found != null) return found;
			}
			return null;
		}

		static bool Matches(Transform t, string[] path)
		{
			for (int i = path.Length - 1; i >= 0; i--, t = t.parent)
			{
				int brace = path[i].IndexOf('{');
				string name = brace < 0 || !path[i].EndsWith("}") ? path[i] : path[i].Substring(0, brace);
				if (t == null || (t.name != name && t.name != name + "(Clone)")) return false;
				if (name != path[i] && !Shows(t.gameObject, path[i].Substring(brace + 1, path[i].Length - brace - 2))) return false;
			}
			return true;
		}

		/// <summary>Whether an active text at or under the object shows exactly that text.</summary>
		static bool Shows(GameObject go, string text)
		{
			if (!go.activeInHierarchy) return false;
			foreach (Component c in go.GetComponents<Component>())
				if (Label(c) == text) return true;
			foreach (Transform child in go.transform)
				if (Shows(child.gameObject, text)) return true;
			return false;
		}

		static void Screen()
		{
			Console.WriteLine("-- screen: " + SceneManager.GetActiveScene().name);
			foreach (GameObject root in Host.Roots())
				Print(root, root.name);
			Console.WriteLine("-- end");
		}

		/// <summary>The texts an object itself shows, one after another.</summary>
		static string Shown(GameObject go)
		{
			string all = "";
			foreach (Component c in go.GetComponents<Component>())
				all += Label(c) ?? Entry(c);
			return all;
		}

		/// <summary>The text an enabled UI or TextMeshPro text shows; null for any other component.</summary>
		static string Label(Component c)
		{
			if (c is Text) return ((Text)c).enabled ? ((Text)c).text : null;
			if (c is TMPro.TMP_Text) return ((TMPro.TMP_Text)c).enabled ? ((TMPro.TMP_Text)c).text : null;
			return null;
		}

		/// <summary>The text of a UI or TextMeshPro input field; null for any other component.</summary>
		static string Entry(Component c)
		{
			if (c is InputField) return ((InputField)c).text;
			if (c is TMPro.TMP_InputField) return ((TMPro.TMP_InputField)c).text;
			return null;
		}

		static void Found(string name)
		{
			GameObject found = Find(name);
			if (found != null) Console.WriteLine("found " + PathOf(found.transform));
		}

		static string PathOf(Transform t)
		{
			return t.parent == null ? t.name : PathOf(t.parent) + "/" + t.name;
		}

		static void Print(GameObject go, string path)
		{
			if (!go.activeInHierarchy) return;
			foreach (Component c in go.GetComponents<Component>())
			{
				string shown = null, kind = "";
				if (c is Animation && ((Animation)c).enabled)
				{
					foreach (AnimationState state in (Animation)c)
						if (((Animation)c).IsPlaying(state.name)) { shown = state.name; kind = " [animation]"; }
				}
				else if ((shown = Label(c)) == null && (shown = Entry(c)) != null) kind = " [input]";
				if (!string.IsNullOrEmpty(shown))
					Console.WriteLine(path + kind + ": " + shown.Replace("\r", "").Replace("\n", "\\n"));
			}
			foreach (Transform child in go.transform)
				Print(child.gameObject, path + "/" + child.name);
		}
	}
}
