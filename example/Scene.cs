using UnityEngine;

/// <summary>
/// Plays the part of the Unity scene and prefabs: blank prefabs with the designer values they
/// would hold, registered under UI/ with their type's name, and the start object with UEGame.
/// </summary>
public static class Scene
{
    public static void BuildPrefabs()
    {
        DlgChatBlack black = Host.BlankPrefab<DlgChatBlack>();
        black.ChatBlackView.CellTemplate = Host.BlankPrefab<DlgChatBlackCell>();
        Register(black);

        DlgChatFoe foe = Host.BlankPrefab<DlgChatFoe>();
        foe.ChatFoeView.CellTemplate = Host.BlankPrefab<DlgChatFoeCell>();
        Register(foe);

        DlgChatEmotion emotion = Host.BlankPrefab<DlgChatEmotion>();
        emotion.EmotionView.CellTemplate = Host.BlankPrefab<DlgChatEmotionCell>();
        emotion.emotionNames = new string[] { "smile", "cry", "angry", "laugh", "wink" };
        Register(emotion);

        DlgChatCross cross = Host.BlankPrefab<DlgChatCross>();
        cross.fromPos = new Vector3(400, 0, 0);
        cross.background.width = 100;
        cross.bgRichLabel.Label.width = 300;
        cross.tweenNode.AddComponent<UITweener>().tweenGroup = cross.tweenGroupID;
        Register(cross);

        DlgHostInfo info = Host.BlankPrefab<DlgHostInfo>();
        info.goldStar = "star_gold";
        info.whiteStar = "star_white";
        info.grayStar = "star_gray";
        DlgGridCell star = Host.BlankPrefab<DlgGridCell>();
        star.gameObject.AddComponent<UISprite>();
        info._adventureStarGrid.CellTemplate = star;
        info.FatigueLevel = new GameObject[3];
        info.FatigueValue = new UILabel[3];
        for (int i = 0; i < 3; ++i)
        {
            info.FatigueLevel[i] = new GameObject("FatigueLevel" + i);
            info.FatigueLevel[i].transform.parent = info.transform;
            info.FatigueValue[i] = info.FatigueLevel[i].AddComponent<UILabel>();
        }
        Register(info);

        Register(Host.BlankPrefab<DlgMsgBox>());
        Register(Host.BlankPrefab<DlgInstanceDPSRankCell>());
    }

    private static void Register(Component prefab)
    {
        Resources.Add("UI/" + prefab.GetType().Name, prefab.gameObject);
    }

    /// <summary>
    /// Makes an instance of a registered prefab that no dialog opens, shown, as its owner would.
    /// </summary>
    public static T Spawn<T>() where T : Component
    {
        GameObject go = Object.Instantiate(Resources.Load<GameObject>("UI/" + typeof(T).Name));
        go.SetActive(true);
        return go.GetComponent<T>();
    }

    public static UEGame StartGame()
    {
        return new GameObject("Game").AddComponent<UEGame>();
    }
}
