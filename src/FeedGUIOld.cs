/*
 * Draws an immediate-mode social feed each frame: a top bar with an unread-item badge, a profile
 * column with the current time and date, a scrollable list of posts whose comments can be
 * expanded, and a private-message list that opens a conversation window. Feed text lives in
 * parallel arrays indexed by slot. Each post owns a block of ten slots starting at textID, with
 * its thread index at textID/10, and each conversation owns fifty slots starting at person*50.
 * Picking a reply button writes a player entry (owner 0) into the next slot and raises that
 * thread's progress, so the next frame shows one more entry. Pressing Space also reveals one more
 * comment in every thread.
 */
using System;
using UnityEngine;

public class FeedGUIOld : MonoBehaviour
{
	public GUISkin skinGUI;
	public Vector2 scrollPos;
	
	public Vector2 msgScroll;
	public Vector2 pmScroll;
	
	/// <summary>
	/// Indexed by owner ID from textOwner or msgOwner, and directly by person ID in MessageFeed;
	/// faces and names must line up index for index.
	/// </summary>
	public Texture[] faces;
	public string[] names;
	
	public GUISkin feedSkin;
	
	public Texture youFace;
	public Texture line;
	public Texture thinLine;
	public Texture topBar;
	public Texture blue;
	
	private int evenSpace = 30;
	/// <summary>
	/// Left indent shared by comment rows, the comments toggle and reply buttons.
	/// </summary>
	private int commentsIndent = 32;
	
	private Rect msgWindowSize = new Rect(175, 173, 608, 370);
	public bool pmOpen;
	
	/// <summary>
	/// Count of revealed comments per thread, capped at 9 so a thread never reads past the nine
	/// slots after its post.
	/// </summary>
	public int[] threadProgress;
	public int[] textOwner;
	
	public UnityScript.Lang.Array threads;
	[Multiline] public string[] thread0;
	[Multiline] public string[] thread1;
	
	[Multiline] public string[] choiceButtons;
	public int[] shiftValue;
	
	public string[] textStrings;
	public string[] choiceTexts;
	
	/// <summary>
	/// Per-slot flag; when set, FeedComments shows altTextStrings and ResponseButton shows
	/// altChoiceButtons for that slot.
	/// </summary>
	public bool[] altTrues;
	public string[] altChoiceButtons;
	public string[] altChoiceTexts;
	public string[] altTextStrings;
	
	public bool[] commentsOpen;
	/// <summary>
	/// Counted into the top-bar badge; a reply in that thread clears it.
	/// </summary>
	public bool[] newComment;
	
	/// <summary>
	/// Revealed replies per conversation, kept below 49 so slots stay inside the conversation's
	/// 50-slot block.
	/// </summary>
	public int[] msgProgress;
	public int[] msgOwner;
	
	[Multiline] public string[] msgStrings;
	
	public string[] msgChoiceButtons;
	[Multiline] public string[] msgChoiceTexts;
	
	public bool[] newMsg;
	
	/// <summary>
	/// Set by a MessageFeed click; MsgWindow reads tempPerson, which gets this value only while
	/// pmOpen is true.
	/// </summary>
	private int msgPerson;
	private int tempPerson;
	
	/// <summary>
	/// thread0 and thread1 are read in Awake, after the inspector has filled the serialized fields.
	/// </summary>
	public virtual void Awake()
	{
		threads = new UnityScript.Lang.Array(thread0, thread1);
	}
	
	public virtual void Update()
	{
		if (Input.GetKeyDown(KeyCode.Space))
		{
			for (int i=0; i<threadProgress.Length; i++)
			{
				// Example: progress 8 becomes 9, and a later press leaves it at 9.
				if (threadProgress[i] < 9)
					threadProgress[i]++;
			}
		}
	}
	
	public virtual void OnGUI()
	{
		GUI.skin = feedSkin;
		
		GUILayout.Space(10);
		GUI.Label(new Rect(0,0,1024,64), topBar);
		int newItem=0;
		// The badge counts every true flag in newMsg and newComment; with one unread message and
		// two threads holding new comments it shows 3, and at 0 it is hidden.
		for (int i=0; i<newMsg.Length; i++)
		{
			if (newMsg[i])
			{
				newItem++;
			}
		}
		for (int i=0; i<newComment.Length; i++)
		{
			if (newComment[i])
			{
				newItem++;
			}
		}
		if (newItem > 0)
		{
			GUI.Label(new Rect(1010,65,24,24), ""+newItem);
		}
		
		// Pushes the layout below the 64-pixel top bar, which was drawn at a fixed rect and takes
		// no layout space.
		GUILayout.Space(64);
		GUILayout.BeginHorizontal();
		{
			GUILayout.Space(evenSpace);
		
			GUILayout.BeginVertical();
			{
				GUILayout.Label(youFace, GUILayout.Width(128), GUILayout.Height(128));
				GUILayout.Label("Player RaltaVel", GUILayout.Width(128));
				GUILayout.Space(10);
				GUILayout.Label(DateTime.Now.ToString("h:mm tt"), "ItalicLabel");
				GUILayout.Label(DateTime.Now.ToString("MMMM")+" "+DateTime.Now.Day+", "+DateTime.Now.Year, "ItalicLabel");
			}
			GUILayout.EndVertical();
			
			GUILayout.Space(evenSpace);

			scrollPos = GUILayout.BeginScrollView(scrollPos, GUILayout.Width(580), GUILayout.Height(700));
			
			GUILayout.Space(6);
			
			// The argument is a post's first slot, so this shows thread 1 above thread 0.
			FeedItem(10);
			FeedItem(0);
			
			GUILayout.EndScrollView();
			
			GUILayout.Space(evenSpace);
			
			GUILayout.BeginVertical();
			{
				GUILayout.Label("Private Messages");
				
				GUILayout.Space(10);
				
				msgScroll = GUILayout.BeginScrollView(msgScroll, GUILayout.Width(200), GUILayout.Height(400));
				
				// These IDs index faces and names directly; MsgWindow turns ID 1 into slot 50 and
				// ID 2 into slot 100.
				MessageFeed(1);
				MessageFeed(2);
				
				GUILayout.EndScrollView();
			}
			GUILayout.EndVertical();
		}
		GUILayout.EndHorizontal();
		
		if (pmOpen)
		{
			GUI.Window(0, msgWindowSize, windowID => MsgWindow(), "");
			tempPerson = msgPerson;
		}
	}
	
	public virtual void FeedItem(int textID)
	{
		int owner=textOwner[textID];
		GUILayout.BeginHorizontal();
		{
			GUILayout.Space(10);
			
			GUILayout.Label(faces[owner], GUILayout.Width(32));
			GUILayout.Space(32);
			
			GUILayout.BeginVertical();
			{
				GUILayout.Space(4);
				
				GUILayout.Label(names[owner], "BoldLabel", GUILayout.Width(128));
				GUILayout.Label("timestamp", "ItalicLabel");
			}
			GUILayout.EndVertical();
		}
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();
		{
			GUILayout.Space(10);
			GUILayout.BeginVertical();
			{
				GUILayout.Space(10);
				
				GUILayout.Label(textStrings[textID], "LargeText", GUILayout.Width(500));
			}
			GUILayout.EndVertical();
		}
		GUILayout.EndHorizontal();
		
		// Integer division truncates; 10 gives 1, 0 gives 0.
		int id=textID/10;
		// Steps through comment slots; after the loop it holds the last visible slot, so reply
		// buttons attach to the newest entry. Example: textID 10 with threadProgress[1] at 3 draws
		// slots 11, 12 and 13, then ResponseButton(1, 13).
		int loop=textID;
		string comment;
		int commentWidth=0;
		
		if (threadProgress[id] > 0)
		{
			GUILayout.Space(4);
			
			GUILayout.BeginHorizontal();
			GUILayout.Space(commentsIndent);
			
			if (commentsOpen[id])
				comment = "Hide comments";
			else
			{
				// The "Hide comments" button gets no width option and sizes itself, while the
				// "Show" caption gets a fixed 108.
				commentWidth = 108;
				comment = "Show "+threadProgress[id]+" comments";
			}
				
			if (GUILayout.Button(comment, "Comments", commentWidth > 0 ? new[]{GUILayout.Width(commentWidth)} : new GUILayoutOption[0]))
				commentsOpen[id]=!commentsOpen[id];
				
			GUILayout.EndHorizontal();
	
			if (commentsOpen[id])
			{
				GUILayout.BeginHorizontal();{
					GUILayout.Space(commentsIndent);
					GUILayout.BeginVertical();
					GUILayout.EndVertical();
				}GUILayout.EndHorizontal();
				
				for (int i=threadProgress[id]; i>0; i--)
				{
					loop++;
					FeedComments(loop);
				}
				
				// A thread with nine comments has filled its block, so no more reply buttons
				// appear.
				if (threadProgress[id] < 9)
					ResponseButton(id, loop);
			}
		}
		else
		{
			GUILayout.Space(4);
			GUILayout.Space(2);
			
			// With no comments revealed, reply buttons sit under the post itself, using the post's
			// slot.
			ResponseButton(id, loop);
		}
		
		GUILayout.Space(6);
		GUILayout.Label(line);
	}
	
	/// <summary>
	/// Buttons appear only when the last visible entry's owner is not 0, so after a player reply
	/// they stay hidden until Space reveals a non-player comment. Captions come from slots textID
	/// and textID+1.
	/// </summary>
	public virtual void ResponseButton(int progFloor, int textID)
	{
		GUILayout.Space(6);
		GUILayout.BeginHorizontal();{
			GUILayout.Space(commentsIndent);
			
			if (textOwner[textID] != 0)
			{
				GUILayout.BeginHorizontal();
					if (altTrues[textID])
					{
						if (GUILayout.Button(altChoiceButtons[textID], GUILayout.Width(115)))
						{
							ResponseChoices(progFloor, textID, textID);
							// Opens the thread so the new reply is visible on the next frame.
							commentsOpen[progFloor] = true;
						}
						GUILayout.Space(10);
						if (GUILayout.Button(altChoiceButtons[textID+1], GUILayout.Width(115)))
						{
							// Marks the slot after the player's reply, switching that later
							// comment to its alternate text and buttons; ResponseChoices also
							// reads this flag to pick the reply text.
							altTrues[textID+2] = true;
							ResponseChoices(progFloor, textID, textID);
							commentsOpen[progFloor] = true;
						}
					}
					else
					{
						if (GUILayout.Button(choiceButtons[textID], GUILayout.Width(115)))
						{
							ResponseChoices(progFloor, textID, textID);
							commentsOpen[progFloor] = true;
						}
						GUILayout.Space(10);
						if (GUILayout.Button(choiceButtons[textID+1], GUILayout.Width(115)))
						{
							altTrues[textID+2] = true;
							ResponseChoices(progFloor, textID, textID);
							commentsOpen[progFloor] = true;
						}
					}

				GUILayout.EndHorizontal();
			}
		}GUILayout.EndHorizontal();
	}
	
	public virtual void ResponseChoices(int progFloor, int textID, int choice)
	{
		// Example: textID 13 writes slot 14 from choiceTexts[14], or from altChoiceTexts[14] when
		// altTrues[15] is set, and progress going from 3 to 4 makes FeedItem draw slot 14 next
		// frame.
		textOwner[textID+1] = 0;
		if (altTrues[textID+2])
		{
			Debug.Log("true");
			textStrings[textID+1] = altChoiceTexts[choice+1];
		}
		else
		{
			Debug.Log("false");
			textStrings[textID+1] = choiceTexts[choice+1];
		}
		
		threadProgress[progFloor]++;
		newComment[progFloor] = false;
	}
	
	public virtual void FeedComments(int textID)
	{
		int owner=textOwner[textID];
		
		GUILayout.Space(8);
		GUILayout.BeginHorizontal();{
			GUILayout.Space(commentsIndent);
			GUILayout.Label(thinLine, GUILayout.Width(520), GUILayout.Height(2));
		}GUILayout.EndHorizontal();
		GUILayout.Space(12);
		
		GUILayout.BeginHorizontal(GUILayout.Width(256));
		{
			GUILayout.Space(commentsIndent);
			GUILayout.Label(faces[owner], GUILayout.Width(16), GUILayout.Height(24));
			GUILayout.Space(10);
			GUILayout.BeginVertical();
			{
				GUILayout.Label(names[owner], "BoldLabel");
			}
			GUILayout.EndVertical();
			GUILayout.BeginVertical();
			{
				GUILayout.Label("timestamp", "ItalicLabel");
			}
			GUILayout.EndVertical();
		}
		GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();{
			GUILayout.Space(commentsIndent);
			GUILayout.BeginVertical();{
				GUILayout.Space(4);
				
				if (altTrues[textID])
					GUILayout.Label(altTextStrings[textID], "LargeText");
				else
					GUILayout.Label(textStrings[textID], "LargeText");
			}GUILayout.EndVertical();
		}GUILayout.EndHorizontal();
	}
	
	public virtual void MessageFeed(int id)
	{
		GUILayout.BeginHorizontal();

			GUILayout.Label(faces[id], GUILayout.Height(32), GUILayout.Width(44));
			GUILayout.BeginVertical();
				GUILayout.Space(8);
				GUILayout.Label(names[id]);
			GUILayout.EndVertical();
		
		GUILayout.EndHorizontal();

		// GetLastRect returns the row closed just above, so an invisible button covers face and
		// name. Each click toggles pmOpen whatever the row, so clicking another row while open
		// closes the window.
		if (GUI.Button(GUILayoutUtility.GetLastRect(), "", "InvisButton"))
		{
			pmOpen=!pmOpen;
			msgPerson=id;
		}
		GUILayout.Label(thinLine, GUILayout.Height(2), GUILayout.Width(190));
	}
	
	public virtual void MsgWindow()
	{
		int id=tempPerson;
		GUI.Label(new Rect(6,6,596,20), blue);
		GUI.Label(new Rect(10,6,608,56), "Conversation with "+names[id], "HeaderLabel");
		
		if (GUI.Button(new Rect(580, 4, 23, 20), "X"))
			pmOpen=false;
		
		GUILayout.Space(10);
		
		pmScroll = GUILayout.BeginScrollView(pmScroll, GUILayout.Width(590), GUILayout.Height(332));
			// Passes the conversation's first slot, e.g. person 2 gives slot 100.
			Message(id*50);
		GUILayout.EndScrollView();
	}
	
	public virtual void Message(int msgID)
	{
		int owner=msgOwner[msgID];
		GUILayout.BeginHorizontal(GUILayout.Width(450));
		{
			GUILayout.Label(faces[owner], GUILayout.Height(32), GUILayout.Width(48));
			GUILayout.BeginVertical();{
				GUILayout.Space(12);
				GUILayout.Label(names[owner], "BoldLabel", GUILayout.Width(16));
			}GUILayout.EndVertical();
			GUILayout.BeginVertical();{
				GUILayout.Space(12);
				GUILayout.Label("timestamp", "ItalicLabel");
			}GUILayout.EndVertical();
		}GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();{
			GUILayout.BeginVertical();{
				GUILayout.Space(6);
				GUILayout.Label(msgStrings[msgID], "LargeText");
			}GUILayout.EndVertical();
		}GUILayout.EndHorizontal();

		GUILayout.Space(2);
		
		int id=msgID/50;
		int loop=msgID;
		
		if (msgProgress[id] > 0)
		{
			GUILayout.BeginHorizontal();
			GUILayout.BeginVertical();
			{
				GUILayout.Space(8);
				GUILayout.Label(thinLine);
			}
			GUILayout.EndVertical();
			GUILayout.EndHorizontal();
			
			
			for (int i=msgProgress[id]; i>0; i--)
			{
				loop++;
				SubMessage(id, loop);
				
				// Draws a separator between replies but not after the last. Example: slot 50 with
				// msgProgress[1] at 2 draws slots 51 and 52 with one line between, then
				// MsgButton(1, 52).
				if (i > 1)
					GUILayout.Label(thinLine);
			}
		}
		
		if (msgProgress[id] < 49)
			MsgButton(id, loop);
	}
	
	public virtual void SubMessage(int progFloor, int msgID)
	{
		int owner=msgOwner[msgID];
		GUILayout.BeginHorizontal(GUILayout.Width(450));
		{
			GUILayout.Label(faces[owner], GUILayout.Height(32), GUILayout.Width(48));
			GUILayout.BeginVertical();{
				GUILayout.Space(12);
				GUILayout.Label(names[owner], "BoldLabel", GUILayout.Width(16));
			}GUILayout.EndVertical();
			GUILayout.BeginVertical();{
				GUILayout.Space(12);
				GUILayout.Label("timestamp", "ItalicLabel");
			}GUILayout.EndVertical();
		}GUILayout.EndHorizontal();
		
		GUILayout.BeginHorizontal();{
			GUILayout.BeginVertical();{
				GUILayout.Space(6);
				GUILayout.Label(msgStrings[msgID], "LargeText");
			}GUILayout.EndVertical();
		}GUILayout.EndHorizontal();
		GUILayout.Space(8);
	}
	
	public virtual void MsgButton(int progFloor, int msgID)
	{
		GUILayout.BeginHorizontal();{
			GUILayout.Space(commentsIndent);
			
			if (msgOwner[msgID] != 0)
			{
				GUILayout.BeginHorizontal();
					if (GUILayout.Button(msgChoiceButtons[msgID], GUILayout.Width(115)))
						MsgResponseChoices(progFloor, msgID, msgID);

					GUILayout.Space(10);
					// Unlike the feed buttons, each button passes its own slot as the choice, so
					// the reply text comes from msgChoiceTexts at msgID or msgID+1.
					if (GUILayout.Button(msgChoiceButtons[msgID+1], GUILayout.Width(115)))
						MsgResponseChoices(progFloor, msgID, msgID+1);
				GUILayout.EndHorizontal();
			}
		}GUILayout.EndHorizontal();
	}
	
	public virtual void MsgResponseChoices(int progFloor, int msgID, int choice)
	{
		// Example: msgID 52 with the second button writes msgChoiceTexts[53] into slot 53 as a
		// player entry and raises the count so it shows next frame.
		msgOwner[msgID+1] = 0;
		msgStrings[msgID+1] = msgChoiceTexts[choice];
		msgProgress[progFloor]++;
		newMsg[progFloor] = false;
	}
	
	public virtual void Main(){}
}
