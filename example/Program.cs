using System;
using UnityEngine;

/// <summary>
/// Plays the scene that the engine would: loads its game objects with the values set in the
/// inspector, plays one frame, then one frame a line read from standard input.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Load();
		Play("");
		string line;
		while ((line = Console.ReadLine()) != null)
			Play(line);
	}

	/// <summary>
	/// Plays one frame with the line as its input; "send NAME" first sends NAME to every game
	/// object, as another script or an animation event would, and plays a frame without input.
	/// </summary>
	public static void Play(string line)
	{
		if (line.StartsWith("send "))
		{
			foreach (GameObject gameObject in Engine.scene)
				gameObject.SendMessage(line.Substring(5));
			line = "";
		}
		Engine.Frame(line);
	}

	/// <summary>
	/// Empties the scene and loads the game objects, every script of src/ on one of them.
	/// </summary>
	public static void Load()
	{
		Engine.scene.Clear();

		FeedGUIOld feed = new GameObject("Feed").AddComponent<FeedGUIOld>();
		feed.names = new[] { "RaltaVel", "Mira", "Jonas" };
		feed.faces = new[] { Blank("faces[0]"), Blank("faces[1]"), Blank("faces[2]") };
		feed.youFace = Blank("youFace");
		feed.line = Blank("line");
		feed.thinLine = Blank("thinLine");
		feed.topBar = Blank("topBar");
		feed.blue = Blank("blue");

		// Post 0 is Mira's with Jonas's comment in slot 1; post 10 is Jonas's, not yet answered.
		feed.threadProgress = new[] { 1, 0 };
		feed.commentsOpen = new bool[2];
		feed.newComment = new[] { true, true };
		feed.textOwner = Slots(21, (0, 1), (1, 2), (3, 1), (10, 2));
		feed.textStrings = Slots(21, (0, "Chem test tomorrow. Who's actually studying?"), (1, "Not me. I'll wing it."),
			(3, "Good, you can explain it to me."), (10, "Party at mine on Friday!"));
		feed.choiceButtons = Slots(21, (1, "Studying"), (2, "Winging it"), (3, "Sure"), (4, "No way"), (10, "I'm in"), (11, "Can't"));
		feed.choiceTexts = Slots(21, (2, "I'm studying all night."), (4, "Library at four?"), (11, "Count me in!"));
		feed.altTrues = new bool[21];
		feed.altTextStrings = Slots(21, (3, "You two are hopeless."));
		feed.altChoiceButtons = Slots(21, (3, "Help us"), (4, "Fine"));
		feed.altChoiceTexts = Slots(21, (2, "Same, winging it with Jonas."), (4, "Fine, I'll study."), (11, "Can't, I'm grounded."));

		// Each conversation starts at slot 50 times the person.
		feed.msgProgress = new int[3];
		feed.newMsg = new[] { false, true, true };
		feed.msgOwner = Slots(150, (50, 1), (100, 2));
		feed.msgStrings = Slots(150, (50, "Did you finish the lab report?"), (100, "You coming Friday?"));
		feed.msgChoiceButtons = Slots(150, (50, "Yes"), (51, "Not yet"), (100, "Sure"), (101, "Maybe"));
		feed.msgChoiceTexts = Slots(150, (50, "Yes, want to see it?"), (51, "Not yet, help!"),
			(100, "Wouldn't miss it."), (101, "Maybe, if I finish the report."));

		GameObject threads = new GameObject("Threads");
		FeedGUI feedGUI = threads.AddComponent<FeedGUI>();
		feedGUI.threads = new[] { new Thread() };
		threads.AddComponent<Threads>().feedGUI = feedGUI;

		GameObject fade = new GameObject("Fade");
		FadeInOut fadeInOut = fade.AddComponent<FadeInOut>();
		fadeInOut.feedGUI = feedGUI;
		fadeInOut.fadeOutTexture = new Texture2D { name = "fadeOutTexture" };
		fade.AddComponent<SceneChange>().feedGUI = feedGUI;

		Experiment experiment = new GameObject("Experiment").AddComponent<Experiment>();
		experiment.msgThreads = new[] { new msgThread { text = new[] { "Hey, you up?" } } };
		new GameObject("GUI Manager").AddComponent<GUIManager>();
		new GameObject("Title Screen").AddComponent<TitleScreen>().titleScreen = Blank("titleScreen");

		GameObject camera = new GameObject("Main Camera");
		camera.AddComponent<Camera>();
		camera.AddComponent<NoBG>();
		camera.AddComponent<ScrollCamera>();
	}

	static Texture Blank(string name)
	{
		return new Texture { name = name };
	}

	/// <summary>
	/// An inspector array of the given length, holding each value at its slot.
	/// </summary>
	static T[] Slots<T>(int length, params (int slot, T value)[] values)
	{
		T[] array = new T[length];
		foreach ((int slot, T value) in values)
			array[slot] = value;
		return array;
	}
}
