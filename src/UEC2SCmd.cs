/// <summary>
/// Host commands from the client to the server.
/// </summary>
public static class UEC2SCmd
{
    public static void CmdSetPvPModel(sbyte model)
    {
        GameServer.Send("CmdSetPvPModel", model);
    }

    public static void CmdClearPKValue()
    {
        GameServer.Send("CmdClearPKValue");
    }
}
