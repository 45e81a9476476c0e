/*
 * Event carrying an int product id; it resets every enabled buy button.
 */
using UnityEngine;

public class BuyCompleteEvent : EventBase<int> {
}
