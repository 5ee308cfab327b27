/*
 * Shows the saved best time on start; if no value is saved, the text stays unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class menu_bestscore : MonoBehaviour {

public Text scoree_best;
    
	// Use this for initialization
	void Start(){
		
	if(PlayerPrefs.HasKey("best")){
	    scoree_best.text = PlayerPrefs.GetInt("best").ToString();
		}
   }
}
