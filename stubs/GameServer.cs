// Stand-in for the game server: keeps each request the client sends, with its arguments, in
// order, for the host to read. It answers nothing.
using System.Collections.Generic;

public static class GameServer
{
    public static readonly List<string> Received = new List<string>();

    public static void Send(string request, params object[] args)
    {
        Received.Add(request + "(" + string.Join(", ", args) + ")");
    }
}
