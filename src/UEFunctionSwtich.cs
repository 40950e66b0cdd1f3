/*
 * Keeps the switched-on game functions in the set of one static instance. SetFuncSwitch adds or
 * removes a type, and CheckFuncSwitch tests it. Repeating a set changes nothing, and the state
 * lasts for the whole process.
 */
using System.Collections.Generic;

/// <summary>
/// The game functions the server has switched on.
/// </summary>
public class UEFunctionSwtich
{
    public enum FUNC_TYPE
    {
        FUNC_OPEN_VIP,
    }

    private static UEFunctionSwtich mInstance = new UEFunctionSwtich();
    private HashSet<FUNC_TYPE> mOpened = new HashSet<FUNC_TYPE>();

    public static UEFunctionSwtich Get()
    {
        return mInstance;
    }

    public bool CheckFuncSwitch(FUNC_TYPE type)
    {
        return mOpened.Contains(type);
    }

    public void SetFuncSwitch(FUNC_TYPE type, bool isOpen)
    {
        if (isOpen)
        {
            mOpened.Add(type);
        }
        else
        {
            mOpened.Remove(type);
        }
    }
}
