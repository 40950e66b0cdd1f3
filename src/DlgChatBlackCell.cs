/*
 * Cell type for black-list rows; it adds nothing to DlgChatRoleCellBase, and DlgChatBlack casts
 * selected cells to it.
 */
using UnityEngine;

public class DlgChatBlackCell : DlgChatRoleCellBase
{
}
