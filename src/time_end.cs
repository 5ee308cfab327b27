using UnityEngine;
using UnityEngine.UI;

public class time_end : MonoBehaviour {
 public static int timee;
 float timer;
 public Text vremya;
	
	// Use this for initialization
	void Start () {
		
	
		
		}
	
	// Update is called once per frame
	void Update () {
		
		timer +=Time.deltaTime;
		// Truncates to whole seconds; for example, 12.9 s shows as 12.
		timee = (int)timer;
		vremya.text = timee.ToString();
	}
	
}
