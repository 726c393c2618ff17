/*
 * Subclass of AbstractController that adds only empty Awake and Start methods.
 */
using UnityEngine;

public class BaseController : AbstractController {

	void Awake () {
	
	}
	
	void Start () {
	
	}
}
