// Stand-in for the Unity engine (Unity 4's API): only the members that the game's scripts call, plus
// the few that the host program uses to play the engine's part. It draws, renders and sounds nothing.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
	}

	public class GameObject : Object
	{
		private List<Component> oComponentes = new List<Component>();

		public T AddComponent<T>() where T : Component, new()
		{
			T oComponente = new T();
			oComponente.gameObject = this;
			oComponentes.Add(oComponente);
			return oComponente;
		}

		public T GetComponent<T>() where T : Component
		{
			foreach (Component oComponente in oComponentes)
			{
				if (oComponente is T)
				{
					return (T)oComponente;
				}
			}
			return null;
		}

		// Calls the named method, public or not, on every component that has it, as Unity calls
		// Start, Update and OnGUI.
		public void SendMessage(string sMetodo)
		{
			foreach (Component oComponente in oComponentes.ToArray())
			{
				MethodInfo oMetodo = oComponente.GetType().GetMethod(sMetodo, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (oMetodo != null)
				{
					oMetodo.Invoke(oComponente, null);
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; set; }

		// Unity 4's shortcut to the object's AudioSource.
		public AudioSource audio
		{
			get { return gameObject.GetComponent<AudioSource>(); }
		}
	}

	public class MonoBehaviour : Component
	{
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite { get; set; }
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		// The last clip that any AudioSource started, for the host to report.
		public static AudioClip oClipIniciado;

		public AudioClip clip { get; set; }

		public void Play()
		{
			oClipIniciado = clip;
		}

		// Nothing sounds in the stand-in, so there is nothing to stop.
		public void Stop()
		{
		}
	}

	public static class PlayerPrefs
	{
		private static Dictionary<string, string> oValores = new Dictionary<string, string>();

		public static string GetString(string sClave)
		{
			string sValor;
			return oValores.TryGetValue(sClave, out sValor) ? sValor : "";
		}

		public static void SetString(string sClave, string sValor)
		{
			oValores[sClave] = sValor;
		}

		public static void DeleteKey(string sClave)
		{
			oValores.Remove(sClave);
		}
	}

	public enum TouchPhase
	{
		Began,
		Stationary,
		Ended
	}

	public struct Touch
	{
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		// The touches of the current frame, set by the host.
		public static Touch[] touches = new Touch[0];

		public static int touchCount
		{
			get { return touches.Length; }
		}

		public static Touch GetTouch(int iIndice)
		{
			return touches[iIndice];
		}
	}

	public static class Time
	{
		// Seconds since the game started, advanced by the host each frame.
		public static float time;
	}

	public static class Random
	{
		private static System.Random oAzar = new System.Random();

		// Like Unity's int overload: min included, max excluded.
		public static int Range(int iMinimo, int iMaximo)
		{
			return oAzar.Next(iMinimo, iMaximo);
		}
	}

	public static class Application
	{
		// The level asked for by LoadLevel, or -1; the host loads it after the frame.
		public static int iNivelPorCargar = -1;
		public static bool bSalir;

		public static void LoadLevel(int iNivel)
		{
			iNivelPorCargar = iNivel;
		}

		public static void Quit()
		{
			bSalir = true;
		}
	}

	public struct Color
	{
		public float r, g, b, a;

		public static Color red
		{
			get { return new Color { r = 1, a = 1 }; }
		}
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class GUIStyleState
	{
		public Color textColor { get; set; }
	}

	public class GUIStyle
	{
		public int fontSize { get; set; }
		public GUIStyleState normal { get; set; } = new GUIStyleState();
	}

	public static class GUI
	{
		// The label texts drawn since the host last cleared the list, in drawing order.
		public static List<string> oEtiquetas = new List<string>();

		public static void Label(Rect oPosicion, string sTexto)
		{
			oEtiquetas.Add(sTexto);
		}

		public static void Label(Rect oPosicion, string sTexto, GUIStyle oEstilo)
		{
			oEtiquetas.Add(sTexto);
		}
	}
}
