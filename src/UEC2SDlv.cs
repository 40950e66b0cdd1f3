/// <summary>
/// Friend requests from the client to the server.
/// </summary>
public static class UEC2SDlv
{
    public static void AddFriend(long id)
    {
        GameServer.Send("AddFriend", id);
    }

    public static void DelFromBlackList(long id)
    {
        GameServer.Send("DelFromBlackList", id);
    }
}
