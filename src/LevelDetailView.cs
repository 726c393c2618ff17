/*
 * Fills a level detail panel. Awake sets fixed localized captions, and SetLevelInfo writes the
 * chapter, map, difficulty, player list, mode, awards and car limit from a LevelInfo. SetLevelInfo
 * then delays SetLevelInfoInvoke by the SwitchWidget transition time plus 0.2 seconds, so the
 * focus effect on the mode icon appears after the panel has switched in.
 */
using System;
using UnityEngine;

public class LevelDetailView : AbstractView
{
    private LevelInfo levelInfo;
	/// <summary>
	/// Assigned only in SetLevelInfo as the slot-0 hero item; UpdateHeroInfo dereferences it, so it
	/// must run after SetLevelInfo.
	/// </summary>
	private GameObject itemHero;

	public UILabel labelChapter;
	public UILabel labelMap;
	public UILabel labelDirectionAndRound;
	public UISprite imgMap;
	public UILabel labelHard;
	public ItemStarListWidget itemStarList;
	public UILabel labelPlayer;
	public GameObject itemPlayerList;
	public UISprite imgMode;
	public UILabel labelMode;
	public UILabel labelModeDesc;
	public UILabel labelAwardTitle01;
	public UILabel labelAwardTitle02;
	public UILabel labelAwardTitle03;
	public UILabel labelAwardTitle04;
	public GameObject itemAwardList;
	public UILabel labelCar;
	public LabelButtonWidget btnChoose;

    private void Awake()
    {
        labelHard.text = i18n.GetString(254);
        labelPlayer.text = i18n.GetString(255);

        labelAwardTitle01.text = i18n.GetString(237);
        labelAwardTitle02.text = i18n.GetString(238);
        labelAwardTitle03.text = i18n.GetString(239);
        labelAwardTitle04.text = i18n.GetString(240);
        btnChoose.SetLabel(i18n.GetString(292));
    }

    private void Start()
    {
    }

	public void UpdateHeroInfo()
	{
		itemHero.GetComponent<ItemPlayerWidget>().UpdateHeroInfo();
	}

	public void SetDelSelectCar( UIEventListener.VoidDelegate del )
	{
		btnChoose.SetDelegate( del );
	}

    public void SetLevelInfo(LevelInfo info)
	{
		levelInfo = info;

		// 名称、模式
        if ( info.Belong.Equals(LevelInfo.LevelModeEnum.career.ToString()) )
	    {
	        labelChapter.text = i18n.GetString(info.ChapterId) + " " + info.SerialNum;
        }
	    else if (info.Belong.Equals(LevelInfo.LevelModeEnum.special.ToString()))
	    {
	        labelChapter.text = i18n.GetString(184) + i18n.GetString(564) + i18n.GetString(info.CarInfo.NameId) + i18n.GetString(565);
	    }
		labelMap.text = i18n.GetString(info.NameMapId);

		// 跑圈
		labelDirectionAndRound.text = info.DirectionAndRound;

        // 难度
        imgMap.spriteName = info.MapImg;
        itemStarList.SetStarCount(info.Difficulty);


		// 玩家角色形象列表
		itemHero = ItemPlayerWidget.Create( itemPlayerList, 0, true, null );
		// Slot 0 belongs to the hero, so each PlayerArray entry goes to index + 1; three players
		// fill slots 1 to 3.
		for (int index = 0; index < info.PlayerArray.Length; index++)
		{
			ItemPlayerWidget.Create( itemPlayerList, index + 1, false, info.PlayerArray[index] );
		}

		// 模式
		imgMode.spriteName = info.ModeInfo.Img;
		labelMode.text = i18n.GetString(info.ModeInfo.NameId);
		// Keeps y and z but places the description 5 units right of the mode label's end; a label
		// at x 20 with width 80 puts it at x 105.
		labelModeDesc.transform.localPosition = new Vector3(0f, labelModeDesc.transform.localPosition.y, labelModeDesc.transform.localPosition.z)
			+ new Vector3(labelMode.transform.localPosition.x + labelMode.width + 5, 0, 0);
		labelModeDesc.text = i18n.GetString(564) + info.GetConditionPassShow() + i18n.GetString(565);

        // 奖励列表
        ItemAwardWidget.Create(itemAwardList, info);
        
        // 车辆限制
        labelCar.text = levelInfo.GetCarLimitShow();

		// 为避免chapter widget显示延迟，需延迟调用以下方法
		float duration = 0f;
		// Without a SwitchWidget the delay stays 0 seconds.
		SwitchWidget switchWidget = GetComponent<SwitchWidget>();
		if (null != switchWidget)
		{
			duration = switchWidget.Duration + 0.2f;
		}
		// Invoke resolves the method by its string name, so renaming SetLevelInfoInvoke stops the
		// call without a compile error.
		Invoke("SetLevelInfoInvoke", duration);
	}

    protected void SetLevelInfoInvoke()
    {
		ParticleConstant.ShowEffectFocus(imgMode.transform.parent.gameObject,
				imgMode.transform.parent, labelMode);
    }
}
