/*
 * Builds a set number of copies of a prefab at startup and hides them from the hierarchy and
 * inspector. Each copy is handed to one shared EchoPoolList through its EchoGameObject component.
 */
using UnityEngine;

public class EchoPoolManager : MonoBehaviour
{
	[HideInInspector] public EchoPoolList echoObjectPool;
    public GameObject GameObjectPrefab;
    public int NumberOfPoolObjects = 2;
	
	void Awake()
	{
        echoObjectPool = new EchoPoolList();
		for (int i = 0; i < NumberOfPoolObjects; i ++)
		{
			GameObject poolObject = (GameObject)Instantiate(GameObjectPrefab);
			poolObject.hideFlags = HideFlags.HideInHierarchy | HideFlags.HideInInspector;
			poolObject.SetActive(true);

			foreach(Transform t in poolObject.transform)
			{
				t.gameObject.SetActive(true);
			}
			// Points every copy at the prefab's shared material, so all copies use one material
			// asset.
			poolObject.GetComponent<Renderer>().sharedMaterial = GameObjectPrefab.GetComponent<Renderer>().sharedMaterial;
 
			 
			var poolGo = poolObject.GetComponent<EchoGameObject>();
			poolGo.EchoPoolInit(echoObjectPool);
			poolGo.EchoPoolObjectInit();
		}
	}
}
