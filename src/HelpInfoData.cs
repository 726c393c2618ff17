/*
 * Static table of help entries: each HELP_n constant is the array position of its HelpInfo, which
 * is constructed with that constant and two numeric values.
 */
using UnityEngine;

public class HelpInfoData
{
	public const int HELP_1 = 0;
	public const int HELP_2 = 1;
	public const int HELP_3 = 2;
	public const int HELP_4 = 3;
	public const int HELP_5 = 4;
	public const int HELP_6 = 5;
	public const int HELP_7 = 6;
	public const int HELP_8 = 7;
	public const int HELP_9 = 8;
	public const int HELP_10 = 9;
	public const int HELP_11 = 10;
	public const int HELP_12 = 11;
	public const int HELP_13 = 12;
	/// <summary>
	/// Equals the array length (13). HelpView loops from 0 up to this, so a new entry must be
	/// appended in order and this count raised with it.
	/// </summary>
	public const int _ID_MAX = 13;
	
	public static readonly HelpInfo[] datas = new HelpInfo[]
	{
		new HelpInfo
		(
			HELP_1,
			432,
			433
		),
		new HelpInfo
		(
			HELP_2,
			434,
			435
		),
		new HelpInfo
		(
			HELP_3,
			436,
			437
		),
		new HelpInfo
		(
			HELP_4,
			438,
			439
		),
		new HelpInfo
		(
			HELP_5,
			440,
			441
		),
		new HelpInfo
		(
			HELP_6,
			442,
			443
		),
		new HelpInfo
		(
			HELP_7,
			444,
			445
		),
		new HelpInfo
		(
			HELP_8,
			446,
			447
		),
		new HelpInfo
		(
			HELP_9,
			448,
			449
		),
		new HelpInfo
		(
			HELP_10,
			450,
			451
		),
		new HelpInfo
		(
			HELP_11,
			452,
			453
		),
		new HelpInfo
		(
			HELP_12,
			454,
			455
		),
		new HelpInfo
		(
			HELP_13,
			456,
			457
		)
		
	};
}
