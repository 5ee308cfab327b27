/*
 * Counts "tor" colliders currently inside this trigger in the static lev, which Start resets and
 * knopki reads.
 */
using UnityEngine;

public class lev_stolb : MonoBehaviour {
 public static int lev;
 

	
	private void Start(){
		
		lev=0;
	}
	
	
   private void OnTriggerEnter(Collider other){
     if(other.tag == "tor"){
		 lev++;
	   }
   }
   private void OnTriggerExit(Collider other){
		if(other.tag == "tor"){
			lev--;
	    }
	}
}
