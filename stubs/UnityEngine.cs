// Stand-in for the Unity engine and its player: it draws nothing and reads no device.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode { None, Escape }

	public record struct Color(float r, float g, float b, float a);

	public static class Time
	{
		public static float deltaTime = 0.02f;
	}

	public static class Input
	{
		// The key released in this frame
		public static KeyCode keyUp;

		public static bool GetKeyUp(KeyCode key) { return key == keyUp; }
	}

	public static class Application
	{
		public static void Quit()
		{
			Console.WriteLine("app: quit");
			Environment.Exit(0);
		}
	}

	public record WaitForSeconds(float seconds);

	public class Transform
	{
		public GameObject gameObject;
		public List<Transform> children = new();

		public Transform GetChild(int index) { return children[index]; }
	}

	public class GameObject
	{
		public Transform transform = new();
		public bool activeSelf = true;
		object[] components;

		public GameObject(params object[] components)
		{
			this.components = components;
			transform.gameObject = this;
		}

		public T GetComponent<T>() { return (T)Array.Find(components, c => c is T); }

		public void SetActive(bool value) { activeSelf = value; }
	}

	public class MonoBehaviour
	{
		// Running coroutines and the frames each still waits
		Dictionary<IEnumerator, int> routines = new();

		public void SendMessage(string name)
		{
			GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}

		public void StartCoroutine(IEnumerator routine) { Step(routine); }

		// Runs a coroutine to its next yield, and counts the frames it waits after this one
		void Step(IEnumerator routine)
		{
			if (routine.MoveNext())
				routines[routine] = routine.Current is WaitForSeconds wait ? (int)Math.Round(wait.seconds / Time.deltaTime) : 0;
			else
				routines.Remove(routine);
		}

		public void Frame()
		{
			SendMessage("Update");
			foreach (IEnumerator routine in new List<IEnumerator>(routines.Keys))
				if (routines[routine]-- == 0)
					Step(routine);
		}
	}

	// Builds the scene, starts the script and runs a second of frames after each line typed
	public static class Player
	{
		public static void Main()
		{
			GameObject splash = new GameObject(new UI.Image());
			splash.transform.children.Add(new GameObject(new UI.Image()).transform);
			ZalralioGUI gui = new ZalralioGUI { SplashScreen = splash, WebView = new UniWebView() };
			gui.SendMessage("Start");
			for (string line = ""; line != null; line = Console.ReadLine())
			{
				if (line == "esc")
					Input.keyUp = KeyCode.Escape;
				else if (line == "close")
					gui.WebView.Close();
				else if (line != "")
					gui.WebView.Load(line);
				for (int frame = 0; frame < 50; frame++)
				{
					gui.Frame();
					Input.keyUp = KeyCode.None;
				}
				Console.WriteLine(splash.activeSelf ? "splash: alpha " + splash.GetComponent<UI.Image>().color.a : "splash: gone");
			}
		}
	}
}

namespace UnityEngine.UI
{
	public class Image
	{
		public Color color = new(1, 1, 1, 1);
	}
}
