/*
 * Shows ad icon view 1 when this object starts.
 */
using UnityEngine;

public class ImobileIconShow : MonoBehaviour {


	void Start(){
		ImobileIconController.setIconViewEnabled(1,true);
	}

}
