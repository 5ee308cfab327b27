/*
 * While a collider tagged "tor" is inside this trigger, its first child is hidden; it is shown
 * again when the collider leaves.
 */
using UnityEngine;
using UnityEngine.UI;

public class centrovka : MonoBehaviour
{



	private void OnTriggerEnter(Collider other){
     if(other.tag == "tor"){
		other.transform.GetChild(0).gameObject.SetActive(false);
	   }
    }
	
	private void OnTriggerExit(Collider other){
		if(other.tag == "tor"){
		other.transform.GetChild(0).gameObject.SetActive(true);
	    }
	}

}
