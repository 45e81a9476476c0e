/*
 * Declares an event type whose payload is an int.
 */
using UnityEngine;

public class CloseBuyMenu : EventBase<int> {
}
