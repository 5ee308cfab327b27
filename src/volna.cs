/*
 * Each frame sets gravity from the device tilt. On a press, it pushes "tor" rigidbodies near the
 * left or right point, chosen by which half of the screen was pressed.
 */
using UnityEngine;

public class volna : MonoBehaviour {
public Rigidbody[] tori;
public Transform leftvilna;
public Transform rightvilna;
public float uploadmodifier;
public ForceMode forceMode;
public float force = 100;
public float radius =5;


	private void Update() {
		// Acceleration is measured in g, so scaling by 9.8 gives metres per second squared;
		// gravity gets no z part.
		Physics.gravity = new Vector3(Input.acceleration.x *9.8f,Input.acceleration.y * 9.8f,0);
		
		if(Input.GetMouseButtonDown(0)){
			// Integer half: a width of 1081 gives 540, so a press at exactly 540 matches neither
			// side.
			if(Input.mousePosition.x < Screen.width / 2){
				Collider[] colliders = Physics.OverlapSphere(leftvilna.position,radius);
				foreach(Collider colid in colliders){
					if(colid.tag == "tor"){

               colid.GetComponent<Rigidbody>().AddExplosionForce(force,leftvilna.position,radius,uploadmodifier,forceMode);

					}
				}
			}
		}
		
		if(Input.GetMouseButtonDown(0)){
			
			if(Input.mousePosition.x > Screen.width / 2){
				Collider[] colliders = Physics.OverlapSphere(rightvilna.position,radius);
				foreach(Collider colid in colliders){
					if(colid.tag == "tor"){
                    colid.GetComponent<Rigidbody>().AddExplosionForce(force,rightvilna.position,radius,uploadmodifier,forceMode);
					}
				}
			}
		}
		
  }
}
