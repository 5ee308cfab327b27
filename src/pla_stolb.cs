/*
 * Keeps in the static pra how many "tor" colliders are inside this trigger; knopki adds it to lev.
 */
using UnityEngine;
using UnityEngine.UI;

public class pla_stolb : MonoBehaviour {

 
 public static  int pra;
		
	private void Start(){
		
		 pra=0;
	}
	
	 private void OnTriggerEnter(Collider other){
     if(other.tag == "tor"){
		 pra++;
	   }
   }
   private void OnTriggerExit(Collider other){
		if(other.tag == "tor"){
			pra--;
	    }
	}

}
