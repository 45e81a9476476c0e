/*
 * A plain serializable data holder that groups a sprite-sheet object, an offset, a waiting time, a
 * color, two more object references and play and foldout flags.
 */
using UnityEngine;

[System.Serializable]
public class HTSequence{

 
 [SerializeField]
 public GameObject spriteSheet;

  [SerializeField]
 public Vector3 offset;

 [SerializeField]
 public float waittingTime;

 [SerializeField]
 public Color color;

 [SerializeField]
 public GameObject spriteSheetRef;

[SerializeField]
 public GameObject oldSpriteSheetRef;

[SerializeField]
 public bool play;

 [SerializeField]
 public bool foldOut = true;

}
