/*
 * Subclass of AbstractView that adds only empty Awake and Start methods.
 */
using UnityEngine;

public class BaseView : AbstractView {

	void Awake () {
	
	}
	
	void Start () {
	
	}
}
