/*
 * Turns trigger enter, stay and exit events into BroadcastMessage calls whose method names are set
 * in the inspector, and can deactivate the object after an event.
 */
using UnityEngine;

public class TriggerBehaviour : MonoBehaviour
{
    public bool _oneShot = false;

    public string _onTriggerEnter = string.Empty;
    public string _onTriggerInside = string.Empty;
    public string _onTriggerExit = string.Empty;

    private void OnTriggerEnter()
    {
        if (_onTriggerEnter != string.Empty)
        {
            // Reaches this object and its children; DontRequireReceiver keeps a missing handler
            // from raising an error.
            BroadcastMessage(_onTriggerEnter, SendMessageOptions.DontRequireReceiver);
        }

        HandleOneShot();
    }

    private void OnTriggerStay()
    {
        if (_onTriggerInside != string.Empty)
        {
            BroadcastMessage(_onTriggerInside, SendMessageOptions.DontRequireReceiver);
        }

        HandleOneShot();
    }

    private void OnTriggerExit()
    {
        if (_onTriggerExit != string.Empty)
        {
            BroadcastMessage(_onTriggerExit, SendMessageOptions.DontRequireReceiver);
        }

        HandleOneShot();
    }

    /// <summary>
    /// Runs after every event, even when no message name is set, so a one-shot trigger goes
    /// inactive after its first enter, stay or exit.
    /// </summary>
    private void HandleOneShot()
    {
        if (_oneShot)
        {
            gameObject.active = false;
        }
    }
}
