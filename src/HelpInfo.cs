/*
 * Links a help entry's id to the ids of its question and answer texts, storing the ids rather than
 * the texts.
 */
using UnityEngine;

public class HelpInfo
{
	private int id;
	private int txtQuestionId;
	private int txtAnswerId;
	
	public HelpInfo() {}
	
	/// <summary>
	/// Plain assignment, with no checks on the ids.
	/// </summary>
	public HelpInfo(int id, int txtQuestionId, int txtAnswerId)
	{
		this.id = id;
		
		this.txtQuestionId = txtQuestionId;
		this.txtAnswerId = txtAnswerId;
	}
	
	///////////////////////////////////////////////////////////////////////////
	
	public int Id
	{
		get{ return id; }
		set{ id = value; }
	}
	
	public int TxtQuestionId
	{
		get{ return txtQuestionId; }
		set{ txtQuestionId = value; }
	}
	
	public int TxtAnswerId
	{
		get{ return txtAnswerId; }
		set{ txtAnswerId = value; }
	}
}
