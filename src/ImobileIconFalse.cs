/*
 * Hides ad icon view 1 as soon as this object awakes.
 */
using UnityEngine;

public class ImobileIconFalse : MonoBehaviour {
	
	void Awake(){
		ImobileIconController.setIconViewEnabled(1,false);
	}

	
	}
