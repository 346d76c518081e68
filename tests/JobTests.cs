/*
 * Checks the example scene's scripts only through what the stub engine prints for each frame and
 * through their public fields. Each test rebuilds the shared static scene with Program.Load,
 * drives frames with Program.Play, and captures one frame's output by pointing Console at a fresh
 * writer. Click reads a button's pass-local number from a printed frame and sends "click N". The
 * engine turns that into an event pass that runs before the drawing pass, so the returned lines
 * already show the click's effect.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Each test loads the example's scene and plays it a frame a line, as the program does, reading
/// what the frames draw and the scripts' fields. One class, so that they run one at a time.
/// </summary>
public class JobTests
{
	/// <summary>
	/// Plays a frame a line and returns the lines that the last frame printed.
	/// </summary>
	static string[] Play(params string[] lines)
	{
		// With no lines this returns a single empty string.
		StringWriter output = new StringWriter();
		foreach (string line in lines)
		{
			// A new writer for each line keeps only the last frame's output; Console stays
			// redirected after the call.
			output = new StringWriter();
			Console.SetOut(output);
			Program.Play(line);
		}
		// Splitting on '\n' and trimming '\r' handles either line ending; the trailing newline
		// leaves a final empty entry.
		return output.ToString().Split('\n').Select(line => line.TrimEnd('\r')).ToArray();
	}

	static string[] Load()
	{
		Program.Load();
		// The first frame runs Awake, Main and Start on every new component before it draws.
		return Play("");
	}

	/// <summary>
	/// Clicks the button with the given text; which picks among several with the same text.
	/// </summary>
	static string[] Click(string[] frame, string text, int which = 0)
	{
		// For "button 3: Show 1 comments (Comments)", splitting on ' ' and ':' gives "button",
		// "3", "", …, so index 1 is "3"; ElementAt throws if fewer than which+1 buttons match.
		string button = frame.Where(line => line.StartsWith("button ") && line.Contains(": " + text)).ElementAt(which);
		return Play("click " + button.Split(' ', ':')[1]);
	}

	static T Find<T>() where T : Component
	{
		// First throws when no game object has a T.
		return Engine.scene.Select(gameObject => gameObject.GetComponent<T>()).First(component => component != null);
	}

	[Fact]
	public void FeedDrawsBadgeProfilePostsAndMessageList()
	{
		string[] frame = Load();
		string[] expected = { "label [topBar]", "label 4", "label [youFace]", "label Player RaltaVel",
			"label Jonas (BoldLabel)", "label Party at mine on Friday! (LargeText)",
			"label Mira (BoldLabel)", "label Chem test tomorrow. Who's actually studying? (LargeText)",
			"label Private Messages", "label Mira", "label Jonas" };
		foreach (string line in expected)
			Assert.Contains(line, frame);
		// Index 0 is the "-- frame" header, so in this draw order the clock is at 5 and the date
		// at 6.
		Assert.Contains(DateTime.Now.ToString("MMMM") + " " + DateTime.Now.Day + ", " + DateTime.Now.Year + " (ItalicLabel)", frame[6]);
	}

	[Fact]
	public void ClockReadsHoursAndMinutesWithAmOrPm()
	{
		// A 12-hour clock: hours 1 to 12 with no leading zero.
		Assert.Matches(@"^label (1[0-2]|[1-9]):[0-5][0-9] (AM|PM) \(ItalicLabel\)$", Load()[5]);
	}

	[Fact]
	public void CommentsShowAndHideWithTheirButton()
	{
		string[] frame = Click(Load(), "Show 1 comments");
		Assert.Contains("label Not me. I'll wing it. (LargeText)", frame);
		frame = Click(frame, "Hide comments");
		Assert.DoesNotContain("label Not me. I'll wing it. (LargeText)", frame);
		// The hidden list's toggle is again the third button of the pass.
		Assert.Contains("button 3: Show 1 comments (Comments)", frame);
	}

	[Fact]
	public void ReplyingToAPostWritesTheChoiceOrTheAltText()
	{
		string[] frame = Click(Load(), "I'm in");
		FeedGUIOld feed = Find<FeedGUIOld>();
		// Answering post 10 puts choiceTexts[11] in slot 11, owned by 0, and moves that thread to
		// 1.
		Assert.Equal(new[] { "Count me in!", "0", "1", "False" },
			new[] { feed.textStrings[11], "" + feed.textOwner[11], "" + feed.threadProgress[1], "" + feed.newComment[1] });
		Assert.Contains("label Count me in! (LargeText)", frame);
		Assert.DoesNotContain(frame, line => line.Contains(": Can't"));

		frame = Click(Click(frame, "Show 1 comments"), "Winging it");
		// "Winging it" takes slot 2's alt text and flags slot 3 for its alt string and buttons.
		Assert.Equal("Same, winging it with Jonas.", feed.textStrings[2]);
		Assert.True(feed.altTrues[3]);
		frame = Play("space");
		Assert.Contains("label You two are hopeless. (LargeText)", frame);
		Assert.Contains(frame, line => line.EndsWith(": Help us"));
	}

	[Fact]
	public void SpaceAdvancesEveryThreadUpToNine()
	{
		Load();
		FeedGUIOld feed = Find<FeedGUIOld>();
		Play("space");
		Assert.Equal(new[] { 2, 1 }, feed.threadProgress);
		Play(Enumerable.Repeat("space", 9).ToArray());
		// From {1, 0}, one space gives {2, 1}; ten in all stop both at 9.
		Assert.Equal(new[] { 9, 9 }, feed.threadProgress);
	}

	[Fact]
	public void ReplyButtonsHideOnceAThreadHasNineComments()
	{
		Load();
		FeedGUIOld feed = Find<FeedGUIOld>();
		feed.textOwner[8] = feed.textOwner[9] = 1;
		feed.choiceButtons[8] = feed.choiceButtons[9] = "Reply";
		// Slots 8 and 9 become Mira's replies, so one space brings the thread to nine.
		feed.threadProgress[0] = 8;
		string[] frame = Click(Play(""), "Show 8 comments");
		Assert.Contains(frame, line => line.EndsWith(": Reply"));
		frame = Play("space");
		Assert.DoesNotContain(frame, line => line.EndsWith(": Reply"));
	}

	[Fact]
	public void ANameOpensItsConversationAndXClosesIt()
	{
		// The second invisible name button is Jonas, the second conversation in the list.
		string[] frame = Click(Load(), " (InvisButton)", 1);
		Assert.Contains("window \"\" at 175,173", frame);
		Assert.Contains("label Conversation with Jonas (HeaderLabel)", frame);
		Assert.Contains("label You coming Friday? (LargeText)", frame);
		frame = Click(frame, "X");
		Assert.DoesNotContain("window \"\" at 175,173", frame);
	}

	[Fact]
	public void EachMessageButtonWritesItsOwnTextAndTheBadgeDrops()
	{
		// The first name button is Mira's; "Yes" from slot 50 writes its own text into slot 51,
		// and the badge falls from 4 to 3.
		string[] frame = Click(Click(Load(), " (InvisButton)", 0), "Yes");
		FeedGUIOld feed = Find<FeedGUIOld>();
		Assert.Equal(new[] { "Yes, want to see it?", "0" }, new[] { feed.msgStrings[51], "" + feed.msgOwner[51] });
		Assert.Contains("label 3", frame);
		frame = Click(Click(Click(frame, "X"), " (InvisButton)", 1), "Maybe");
		// Jonas's "Maybe" is slot 101 and writes its own text there, not slot 100's.
		Assert.Equal("Maybe, if I finish the report.", feed.msgStrings[101]);
		Assert.Contains("label Maybe, if I finish the report. (LargeText)", frame);
		Assert.Contains("label 2", frame);
	}

	[Fact]
	public void ExperimentLogsTheFirstMessageOnSpace()
	{
		Load();
		Assert.Contains("log Hey, you up?", Play("space"));
	}

	[Fact]
	public void FadeInOutFadesInTurnsBackAndStaysWithinZeroAndOne()
	{
		// Draw prints alpha only below 1, so the bare line at 569 means the fade reached 1; forty
		// FadeIn sends stop at 0.
		Assert.Contains("texture [fadeOutTexture] alpha 0.97", Load());
		Assert.Contains("texture [fadeOutTexture] alpha 0.94", Play(""));
		Assert.Contains("texture [fadeOutTexture] alpha 0.97", Play("send FadeOut"));
		Assert.Contains("texture [fadeOutTexture]", Play("", ""));
		Assert.Contains("texture [fadeOutTexture] alpha 0.00", Play(Enumerable.Repeat("send FadeIn", 40).ToArray()));
	}

	[Fact]
	public void SceneChangeDrawsItsCaption()
	{
		Assert.Contains("label Tuesday After School (WhiteText)", Load());
	}

	[Fact]
	public void GUIManagerClearsAddsTextAndKeepsTheDraggedWindow()
	{
		string[] frame = Click(Load(), "Clear");
		GUIManager manager = Find<GUIManager>();
		Assert.Equal("", manager.longString);
		Assert.DoesNotContain(frame, line => line.EndsWith(": Clear"));
		Click(frame, "Add More Text");
		Assert.Equal("Another line for you. ", manager.longString);
		// The drag pass moves the window by (10, -5), to 70,55; the empty frame after it proves
		// the script keeps the returned rect.
		Assert.Contains("window \"Window of things\" at 70,55", Play("drag 10 -5"));
		Assert.Contains("window \"Window of things\" at 70,55", Play(""));
	}

	[Fact]
	public void NoBGStopsTheCameraClearing()
	{
		Assert.Contains("camera Main Camera at (0, 0, 0) clear Nothing", Load());
	}

	[Fact]
	public void ScrollCameraMovesAlongYWithTheWheel()
	{
		Load();
		// Wheel input 0.5 moves the camera's y by 0.5.
		Assert.Contains("camera Main Camera at (0, 0.5, 0) clear Nothing", Play("wheel 0.5"));
	}

	[Fact]
	public void TitleScreenDrawsItsPictureAndFiveButtons()
	{
		string[] frame = Load();
		Assert.Contains("label [titleScreen]", frame);
		foreach (string button in new[] { "game", "game2", "logo", "quasatec", "music" })
			Assert.Contains(frame, line => line.EndsWith(": " + button));
	}

	[Fact]
	public void ThreadsSetsTheFirstThreadsText()
	{
		Load();
		Assert.Equal(new[] { "one", "two", "three", "four" }, Find<FeedGUI>().threads[0].text);
	}
}
