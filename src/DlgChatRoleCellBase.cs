using UnityEngine;

/// <summary>
/// A row that shows one player of the friend lists.
/// </summary>
public class DlgChatRoleCellBase : DlgScrollCell
{
    public UILabel NameLabel;
    public UILabel NewMsg;

    public UEFriendMan.ROLE_BASE RoleBase { get; private set; }

    public virtual void Init(UEFriendMan.ROLE_BASE roleBase)
    {
        RoleBase = roleBase;
        if (NameLabel != null)
        {
            NameLabel.text = roleBase.name;
        }
        if (NewMsg != null)
        {
            NewMsg.gameObject.SetActive(false);
        }
    }
}
