/*
 * Drives the menu and level buttons, pausing, and the end of a round. Update watches the two
 * static trigger counts. When they first total 20, it pauses, hides both buttons and stores the
 * round time as the best if it is lower. Stope toggles pause by switching timeScale and the panel.
 */
using UnityEngine;
using UnityEngine.UI;


public class knopki : MonoBehaviour {
	
   public GameObject Osnovnoe_menu;
	public GameObject Retingovoe_menu;
	bool stopnuto;
	public GameObject panel_menu;
	
	public GameObject knopkaRes1;
	public GameObject knopkaRes2;
	
	public Text scoree_best;
	bool onegame = true;

	// Use this for initialization
	void Start () {
		
		if(PlayerPrefs.HasKey("best")){
	       scoree_best.text = PlayerPrefs.GetInt("best").ToString();
	}
		
		
		
		stopnuto = false;
		Time.timeScale = 1;
		panel_menu.SetActive(stopnuto);
		
	}

 

	// Update is called once per frame
 

	
	void Update () {
		
		
		// onegame makes this fire only once; without it the pause would flip every frame while the
		// total stays at 20.
		if( pla_stolb.pra + lev_stolb.lev == 20 && onegame){
			onegame = false;
			this.Stope();
			knopkaRes1.SetActive(false);
			knopkaRes2.SetActive(false);
			this.Saveve();

}
		
		
	}
	
	public void StartLvl(){
		Application.LoadLevel(2);
	}
	
	public void Leaders(){
		Osnovnoe_menu.SetActive(false);
		Retingovoe_menu.SetActive(true);
	}
	
	public void Becktomenu(){
		Application.LoadLevel(1);
	}
	
	/// <summary>
	/// timeScale 0 also freezes time_end's timer, since it accumulates scaled deltaTime.
	/// </summary>
	public void Stope(){
		
		if(!stopnuto){
			stopnuto = true;
			Time.timeScale = 0;
			panel_menu.SetActive(stopnuto);
		}
		else{
			stopnuto  = false;
			Time.timeScale = 1;
			panel_menu.SetActive(stopnuto); 
		}
		
	}
	
	
  
    
	/// <summary>
	/// Lower time wins: with 45 saved, a timee of 38 stores 38, while a timee of 50 keeps 45.
	/// </summary>
	private void Saveve(){ 
		if(!PlayerPrefs.HasKey("best")){
           PlayerPrefs.SetInt("best",time_end.timee);
		}
		else if(PlayerPrefs.GetInt("best")>time_end.timee){
			
			 PlayerPrefs.SetInt("best",time_end.timee);
		}
		
		PlayerPrefs.Save();
		scoree_best.text = PlayerPrefs.GetInt("best").ToString();
	}
	
}
