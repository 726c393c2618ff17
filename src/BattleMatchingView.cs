/*
 * Fills the matching dialog's labels in Awake. The cancel delegate is attached in Start, after the
 * controller's Awake has set delCancel. ShowPlayers or ShowFail then rewrite the status when the
 * opponents request ends.
 */
using UnityEngine;

public class BattleMatchingView : AbstractView
{
    public DialogBaseWidget dialogBackground;
    public UILabel labelStatus;
    public GameObject itemPlayerList;
    public LabelButtonWidget btnCancel;

    public UIEventListener.VoidDelegate delCancel;

    void Awake()
    {
        dialogBackground.SetTitle(i18n.GetString(757));
        labelStatus.text = i18n.GetString(751);
        btnCancel.SetLabel(521);
    }

    void Start()
    {
        btnCancel.SetDelegate(delCancel);
    }

    // the hero and the opponents the server sent
    public void ShowPlayers(LevelInfo levelInfo)
    {
        labelStatus.text = i18n.GetString(752);
        // Slot 0 is the hero, drawn without player data; the opponents take slots 1 and up, in the
        // server's order.
        ItemPlayerWidget.Create(itemPlayerList, 0, true, null);
        for (int index = 0; index < levelInfo.PlayerArray.Length; index++)
        {
            ItemPlayerWidget.Create(itemPlayerList, index + 1, false, levelInfo.PlayerArray[index]);
        }
    }

    public void ShowFail()
    {
        labelStatus.text = i18n.GetString(750);
    }
}
