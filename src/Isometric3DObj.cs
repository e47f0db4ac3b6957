using UnityEngine;

[ExecuteInEditMode]
public class Isometric3DObj : MonoBehaviour {

	void Update () {
		// A larger y gives a lower order, so objects further up the screen draw behind. For
		// example, y 1.5 gives -15. The cast truncates toward zero.
		GetComponent<MeshRenderer>().sortingOrder = (int)(transform.position.y * -10); 
	} //End Update

} //End Isometric3DObj class
