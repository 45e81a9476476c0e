/*
 * Base component whose OnSceneEnd hook does nothing until a subclass overrides it.
 */
using UnityEngine;
public class DoSomethingOnEndSceneBehaviour : MonoBehaviour {
    public virtual void OnSceneEnd(){}
}
