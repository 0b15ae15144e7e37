/*
 * Plots the save data's `popList` as a line graph inside the rectangle set by two corner objects.
 * `Start` measures that rectangle and finds the largest value. On the first `Update`, `DrawGraph`
 * turns each value into a point and schedules `Draw` every 0.1 s. Each call to `Draw` places one
 * blip plus a line running from it to the next point.
 */
using UnityEngine;
using System.Collections.Generic;

public class Graph : MonoBehaviour
{
    public 	Game1SaveData scriptSave;
    public List<int> popList;
    public int[] 	popArray;
    public Color graphColor;
    public GameObject cornerBot;
    public GameObject cornerTop;
    public	Vector3 		lowL;
    public	Vector3 		lowR;
    public	Vector3 		topL;
    public	Vector3 		topR;
    public	float 			height;
    public	float 			width;
    

	// controlled graph gets "blips" on cordinates, and draws lines. Takes no update commands - runs once
	public float[] xList;
	public float[] yList;
	
	public int 	num; // number of points per array
	public float max;
	
	public bool init;
	
	public int count;

	// Use this for initialization
	public void Start ()
	{
		// Replaces whatever list `popList` held with the save data's list, so `scriptSave` must be
		// set before `Start` runs.
		popList = scriptSave.popList;
		
	    lowL = cornerBot.transform.position;
    	lowR = new Vector3(cornerTop.transform.position.x, cornerBot.transform.position.y, 0);
    	
    	topL = cornerTop.transform.position;
    	topR = new Vector3(cornerBot.transform.position.x, cornerTop.transform.position.y, 0);
		
		height = cornerTop.transform.position.y - cornerBot.transform.position.y;
    	width = cornerTop.transform.position.x - cornerBot.transform.position.x;
    	
    	num = popList.Count;
    	
    	max = 0;
    	
       	foreach (int j in popList) {
       		if (j > max) {
       			max = j;
       		}
       	}
       	
       	GameObject.Find("Text Max").GetComponent<TextMesh>().text = max.ToString();
       	GameObject.Find("Text Max").GetComponent<TextMesh>().renderer.material.color = graphColor;
       	GameObject.Find("Text Min").GetComponent<TextMesh>().renderer.material.color = graphColor;
       	count = 0;
	}
	
	// Update is called once per frame
	public void Update ()
	{
		if (!init) DrawGraph(); // only run ONCE
	}
	
	public void DrawGraph() {
		
    	xList = new float[num]; // split the width into parts
    	// Points are spaced evenly. For example, `num` 5 and `width` 8 give x offsets 0, 2, 4, 6
    	// and 8 from the left corner.
    	for (int i = 0; i < num; i++) xList[i] = lowL.x + i * width/(num-1);
    	
    	yList = new float[num]; // also split the matrix by height size
    	// The int is divided by the float `max`, so the division is floating point. A value of 30
    	// with `max` 60 and `height` 4 sits 2 units above the bottom.
    	for (int i = 0; i < num; i++) yList[i] = lowL.y + popList[i]/max*height;
    
    	// `Draw` keeps being invoked after the last point; from then on it does nothing.
    	InvokeRepeating("Draw",0.1F, 0.1F);
    	
    	init = true;
    }
    
    
    
    // making the graph
    public void Draw() {
    	// After the increment, `count` indexes the next point, which has no blip yet. The line
    	// below therefore runs to the point the next call will mark, giving `num`-1 lines in all.
    	if (count < num) {
    		Instantiate(Resources.Load("Graph Blip"), new Vector3(xList[count], yList[count], 0), transform.rotation);
    		count++;
    	}
    	
    	if (count > 0 && count < num) {
    		Vector3 p1 = new Vector3(xList[count-1], yList[count-1], 1);
    		Vector3 p2 = new Vector3(xList[count], yList[count], 1);
    	
    		GameObject p3 = (GameObject) Instantiate(Resources.Load("Graph Line"), new Vector3((xList[count-1]+ xList[count])/2, (yList[count-1]+ yList[count])/2, 1), transform.rotation);
    		Vector3 angles = p3.transform.eulerAngles;
    		// `Vector3.Angle` is unsigned (0–180). This works because points go left to right, so
    		// p1-p2 always points left, and a counter-clockwise z rotation by that angle turns up
    		// onto the segment. A flat segment gives 90°.
    		angles.z = Vector3.Angle(new Vector3(0, 1, 0), (p1 - p2));
    		p3.transform.eulerAngles = angles;
    		Vector3 scale = p3.transform.localScale;
    		// The line spans exactly from point to point when the Graph Line prefab is one unit
    		// long along its local y.
    		scale.y = (p1 - p2).magnitude;
    		p3.transform.localScale = scale;
    	}
    }


	
	public void Main()
	{
		scriptSave = (Game1SaveData) GameObject.Find("Game 1 Save").GetComponent(typeof(Game1SaveData));
		
    	popList = new List<int>();
    	
    	cornerBot = GameObject.Find("Graph Corner Bot");
    	cornerTop = GameObject.Find("Graph Corner Top");
	}
}
