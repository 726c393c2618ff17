/*
 * Holds one paint option for a car: ids, three material name strings, two colors, and lock and
 * purchase state. The full constructor turns packed int colors into Unity colors via
 * Utils.Int2Color and stores null type and purchase ids as -1. It then sets the lock flag from
 * GameSettings.GetPaintLocked. The properties read and write the fields without checks.
 */
using UnityEngine;
using fastJSON;
using UnionAssets.FLE;

public class PaintInfo{
	private int id;
	private int carId;
	private string matColor;
	private string matGlass;
	private string matImg;
	private Color color1;
	private Color color2;
	private int typeId;
	private bool locked;
	private int buyId;
	
	/// <summary>
	/// Leaves TypeId and BuyId at 0 rather than -1, and does no lock lookup.
	/// </summary>
	public PaintInfo(){
	}

	public PaintInfo(int id, int carId, string matColor, string matGlass, string matImg, int color1,
		int color2, int? typeId, bool locked, int? buyId)
	{
		this.id = id;
		this.carId = carId;
		this.matColor = matColor;
		this.matGlass = matGlass;
		this.matImg = matImg;
		
		this.color1 = Utils.Int2Color(color1);
		this.color2 = Utils.Int2Color(color2);
		// The -1 stands for no value; a typeId of 3 stays 3.
		this.typeId = typeId == null?-1:(int)typeId;
		this.locked = locked;
		this.buyId = buyId == null?-1:(int)buyId;
		
		// Replaces the locked argument; it runs last so GetPaintLocked gets an object with every
		// field already set.
		this.locked =GameSettings.GetPaintLocked(this);
	}
	
	#region getter setter
	public int Id {
		get {
			return id;
		}
		set {
			id = value;
		}
	}
	
	public int CarId {
		get {
			return carId;
		}
		set {
			carId = value;
		}
	}
	
	public string MatColor {
		get {
			return matColor;
		}
		set {
			matColor = value;
		}
	}
	
	public string MatGlass {
		get {
			return matGlass;
		}
		set {
			matGlass = value;
		}
	}
	
	public string MatImg {
		get {
			return matImg;
		}
		set {
			matImg = value;
		}
	}
	
	public Color Color1 {
		get {
			return color1;
		}
		set {
			color1 = value;
		}
	}
	
	public Color Color2 {
		get {
			return color2;
		}
		set {
			color2 = value;
		}
	}
	
	public int TypeId {
		get {
			return typeId;
		}
		set {
			typeId = value;
		}
	}
	
	public bool Locked {
		get {
			return locked;
		}
		set {
			locked = value;
		}
	}
	
	public int BuyId {
		get {
			return buyId;
		}
		set {
			buyId = value;
		}
	}
	#endregion
}
