/*
 * Holds one chapter's index, id and purchase id, and computes its locked flag once at construction
 * from GameSettings; all four are then plain read-write properties.
 */
using fastJSON;

public class ChapterInfo
{
	///////////////////////////////////////////////////////////////////////////
	// Variable
	
	private bool locked;
	private int idIndex;
	private int id;
	private int buyId;
	
	public ChapterInfo(int idIndex, int id, int? buyId)
	{
		this.idIndex = idIndex;
		this.id = id;
		// A null buyId is stored as -1.
		this.buyId = buyId.HasValue ? buyId.Value : -1;
		// Runs last so that the instance passed in already carries its index and ids.
		this.locked = GameSettings.GetChapterLocked(this);
	}

	///////////////////////////////////////////////////////////////////////////
	// Get & Set
	
	public bool Locked
	{
		get{ return locked; }
		set{ locked = value; }
	}
	
	public int IdIndex
	{
		get{ return idIndex; }
		set{ idIndex = value; }
	}

	public int Id
	{
		get { return id; }
		set { id = value; }
	}
	
	public int BuyId
	{
		get { return buyId; }
		set { buyId = value; }
	}
}
