/*
 * Shows the local time each frame in 12-hour form with padded minutes. For example, 13:05 shows as
 * "1:05 PM", 00:07 as "12:07 AM" and noon as "12:00 PM".
 */
using UnityEngine;

[System.Serializable]
public class Clock : MonoBehaviour
{
	public int hour;
	public int min;
	public string apm;
	public void  Main (){}
	
	public virtual void  Start (){
	}
	
	public virtual void  Update (){
		
		hour = System.DateTime.Now.Hour;
		apm = "AM";
		if(System.DateTime.Now.Hour > 12){hour = hour - 12;apm = "PM";}
		if(System.DateTime.Now.Hour == 0){hour = 12;apm = "AM";}
		else if(System.DateTime.Now.Hour == 12){apm = "PM";}
		min = System.DateTime.Now.Minute;
		if(min < 10){
		guiText.text = hour +":0"+min+ " " + apm;
		}else{
		guiText.text = hour +":"+min+ " "+apm;
		}
	}
}
