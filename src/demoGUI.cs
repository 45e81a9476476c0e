/*
 * Draws a button for each explosion prefab, with the first half in a left column and the rest in a
 * right column; pressing a button spawns that prefab at (0,2,0).
 */
using UnityEngine;

public class demoGUI : MonoBehaviour
{
	public GameObject[] explosions;
	
	private void OnGUI()
	{
		for(int i = 0 ; i < explosions.Length/2 ; i++)
		{
			GUI.color = new Color(1,0.75f,0.5f);
			if(GUI.Button(new Rect(10, 10+i*30, 100, 20), explosions[i].name))
			{
				Instantiate(explosions[i], new Vector3(0,2,0), Quaternion.identity);
			}
		}
		
		int line = 0;
		// Integer halving gives the right column the extra item: with 5 prefabs, indices 0–1 go
		// left and 2–4 go right.
		for(int i = explosions.Length/2 ; i < explosions.Length ; i++)
		{
			GUI.color = new Color(1,0.75f,0.5f);
			if(GUI.Button(new Rect(Screen.width-120, 10+line*30, 100, 20), explosions[i].name))
			{
				Instantiate(explosions[i], new Vector3(0,2,0), Quaternion.identity);
			}
			line++;
		}		
	}
}
