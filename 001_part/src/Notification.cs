/*
 * Data holder pairing a sender, a name and an optional payload; the two-argument constructor
 * leaves data null.
 */
using UnityEngine;

[System.Serializable]
public class Notification
{
	public object sender;
	public string name;
	public object data;
	
	public Notification (object aSender, string aName) {
		sender = aSender;
        name = aName;
        data = null;
    }
    
	public Notification (object aSender, string aName, object aData) {
		sender = aSender;
        name = aName;
        data = aData;
	}
}
