// Stand-in for NotificationCenter, the message board the Game 1 scripts register with (the project holds Notification).
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class NotificationCenter
{
	static NotificationCenter defaultCenter;
	readonly Dictionary<string, List<Component>> observers = new Dictionary<string, List<Component>>();

	public static NotificationCenter DefaultCenter()
	{
		if (defaultCenter == null) defaultCenter = new NotificationCenter();
		return defaultCenter;
	}

	public void AddObserver(Component observer, string name)
	{
		if (!observers.ContainsKey(name)) observers[name] = new List<Component>();
		if (!observers[name].Contains(observer)) observers[name].Add(observer);
	}

	public void PostNotification(Component aSender, string aName) { PostNotification(new Notification(aSender, aName)); }
	public void PostNotification(Component aSender, string aName, object aData) { PostNotification(new Notification(aSender, aName, aData)); }

	/// <summary>
	/// Each live observer of the name is sent that message with the notification; one without the method is passed over.
	/// </summary>
	public void PostNotification(Notification aNotification)
	{
		List<Component> list;
		if (!observers.TryGetValue(aNotification.name, out list)) return;
		list.RemoveAll(o => o == null);
		foreach (Component observer in list.ToArray()) {
			MethodInfo m = observer.GetType().GetMethod(aNotification.name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) continue;
			ParameterInfo[] ps = m.GetParameters();
			if (ps.Length == 0) m.Invoke(observer, null);
			else if (ps.Length == 1 && ps[0].ParameterType.IsInstanceOfType(aNotification)) m.Invoke(observer, new object[] { aNotification });
		}
	}
}
