/*
 * Collects Unity log messages into one rolling string and draws it in a box over the lower half of
 * the screen, with buttons to show or hide it, toggle auto-scroll and clear it. The static
 * instance property finds or creates the single component, so the static Log and Clear work from
 * anywhere. OnEnable hooks CaptureLog into the log callback, and OnDisable removes it.
 */
using UnityEngine;

public class PrirevexDebugConsole : MonoBehaviour
{
	private static PrirevexDebugConsole s_Instance = null;
	
	public static bool isVisible
	{
		get { return instance.visible; }
        set { instance.visible = value; }
	}
	
	/// <summary>
	/// Uses an existing component from the scene if there is one; otherwise it creates a GameObject
	/// named DebugConsoleController carrying one.
	/// </summary>
	public static PrirevexDebugConsole instance 
	{
		get {			
			if(s_Instance == null)
			{		
				s_Instance = FindObjectOfType(typeof(PrirevexDebugConsole)) as PrirevexDebugConsole;
				if(s_Instance == null)
				{
					GameObject console = new GameObject();
					console.AddComponent<PrirevexDebugConsole>();
					console.name = "DebugConsoleController";
					
					s_Instance = FindObjectOfType(typeof(PrirevexDebugConsole)) as PrirevexDebugConsole;
				}
			}
			
			return s_Instance;
		}		
    }

    /// <summary>
    /// Keeps the console alive across scene loads. A component that wakes later replaces the static
    /// reference.
    /// </summary>
    void Awake()
    {
        s_Instance = this;
        DontDestroyOnLoad(this.gameObject);
    }
	
	void OnEnable()
	{
		Application.RegisterLogCallback(CaptureLog);
	}
	void OnDisable()
	{
		Application.RegisterLogCallback(null);
	}
	
	/// <summary>
	/// Each entry gets a coloured rich-text prefix and its stack trace. Log, Exception, Error and
	/// Assert are shown, and warnings are not.
	/// </summary>
	void CaptureLog(string condition, string stacktrace, LogType type)
	{
		//information on regular logs
		if (type == LogType.Log)
		{
			Log( "<color=#58FA58>Output: </color>" + condition + '\n' + stacktrace);
		}
		//information on exceptions
		if (type == LogType.Exception)
		{
			Log( "<color=red>Exception: </color>" + condition + '\n' + stacktrace);
		}
		//information on errors
		else if (type == LogType.Error)
		{
			Log( "<color=red>Error: </color>" + condition + '\n' + stacktrace);
		}
		//information on asserts
		else if (type == LogType.Assert)
		{
			Log("<color=red>Assert: </color>" + condition + '\n' + stacktrace);
		}
	}

    public static  void Log(string message)
    {
        instance.AddMessage(message);
    }
    
    /// <summary>
    /// Leaves a single newline, unlike the Clear Output button, which empties the text.
    /// </summary>
    public static void Clear()
    {
        instance.messageString = string.Empty + '\n';
    }
	
	/// <summary>
	/// Cuts the message to MaxMessageLength, appends it with a newline, and then trims the whole
	/// text to MaxOutputLength. NewLineAdded tells OnGUI to scroll down.
	/// </summary>
	public void AddMessage(string message)
    {
		message = TruncateMessage(message, MaxMessageLength) + '\n';
		messageString += message;
        messageString = TruncateOutput(messageString, MaxOutputLength, message.Length);
		NewLineAdded = true;
    }
	
	private void InitStyle()
	{
		if (ConsoleStyle == null)
		{
			ConsoleStyle = new GUIStyle(GUI.skin.box);
		}
	}
	
	private int borderOffset = 10;
	private string messageString = string.Empty + '\n';
	
	//Truncates long messages
	//Use this when a large Exception message is occuring continously leading the game to freeze
	//You will still be able to see the exception message while avoiding the lag
	//If you still experience lags, try decreasing the MaxMessageLength and MaxOutputLength values
	private int MaxMessageLength = 12000;
	private int MaxOutputLength = 16000;
	
	/// <summary>
	/// Cuts to maxMessageLength, then backs up to the last space in the kept part unless the cut
	/// fell just before a space, and finally adds "...". A limit of 0 or less turns cutting off.
	/// </summary>
	public string TruncateMessage(string Message, int maxMessageLength)
	{
		string Output = Message;
				
		if (Output.Length > maxMessageLength && maxMessageLength > 0)
		{
			Output = Output.Substring(0, maxMessageLength);
			if (Message.Substring(Output.Length, 1) != " ")
			{
	        	int last = Output.LastIndexOf(" ");
	        	if (last != -1)
	        	{
	            	Output = Output.Substring(0, last);
	        	}
			}
			Output = Output + "...";
		}
				
		return Output;
	}
	
	/// <summary>
	/// Once the text exceeds the limit, removes as many leading characters as the newest message
	/// has, then the rest of the line up to the next newline, keeping that newline at the front. It
	/// trims once per call, so the text can stay above the limit.
	/// </summary>
	public string TruncateOutput(string Output, int maxOutputLength, int lastMessageLength)
	{
		string Temp = Output;
		
		if (Temp.Length > maxOutputLength && maxOutputLength > 0)
		{
			Temp = Temp.Remove(0, lastMessageLength);
			int first = Temp.IndexOf("\n");
	        if (first != -1)
	        {
	            Temp = Temp.Remove(0, first);
	        }
		}
		return Temp;
	}
	
	//enabling AutoScroll will keep the latest message at the bottom of the console
	//turning it off will allow you to scroll freely
	public bool visible = true;
	public bool AutoScroll = true;
	private Vector2 scrollPosition;
	
	public GUISkin ConsoleSkin;
	public GUIStyle ConsoleStyle;
	public GUIStyle style;
	
	private bool NewLineAdded;
	
	void OnGUI()
	{	
		GUI.skin = ConsoleSkin;
		
		if (GUILayout.Button("Toggle Debug"))
      	{
			isVisible = !isVisible;
      	}

        if (GUILayout.Button("Toggle AutoScroll"))
        {
            AutoScroll = !AutoScroll;
        }

        if (GUILayout.Button("Clear Output"))
        {
            messageString = string.Empty;
        }

        if (isVisible)
		{
			InitStyle();
			// The box covers the lower half of the screen, inset by borderOffset on each side.
			GUILayout.BeginArea(new Rect(borderOffset, Screen.height - Screen.height / 2, Screen.width - borderOffset * 2, Screen.height / 2 - borderOffset), "Prirevex Debug Output",new GUIStyle(GUI.skin.box));
			scrollPosition = GUILayout.BeginScrollView(scrollPosition);
			GUILayout.Label(messageString,new GUIStyle(GUI.skin.box));
            GUILayout.EndScrollView ();
            GUILayout.EndArea();
			
			if (AutoScroll)
			{
				if (NewLineAdded)
				{
					GUIContent content = new GUIContent(messageString);
					// Scrolls to the measured height of the whole text so the newest line is in
					// view. This happens once per new message, so the user can scroll freely
					// between messages.
					scrollPosition.y = ConsoleStyle.CalcHeight(content, Screen.width - borderOffset * 2 - Screen.height / 3 - borderOffset);
					NewLineAdded = false;
				}
			}
            
			
		}
		
	}
}
