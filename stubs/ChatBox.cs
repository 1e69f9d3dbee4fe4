// Stand-in for the game's chat box: only the members that the plug-in calls, with a chat log to read.
using System.Collections.Generic;
using System.Runtime.CompilerServices;

public class ChatBox
{
    public static ChatBox Instance { get; private set; }

    // The chat's typed input and the lines that the chat shows.
    public string input = "";
    public readonly List<string> log = new List<string>();

    public ChatBox()
    {
        Instance = this;
    }

    // The game's own handler for "/" lines; the plug-in patches it, so it must not be inlined.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ChatCommand(string message)
    {
        AppendMessage(-1, "(game) " + message, "");
    }

    public void AppendMessage(int fromUser, string message, string fromUsername)
    {
        log.Add(message);
    }

    public void ClearMessage()
    {
        input = "";
    }
}
