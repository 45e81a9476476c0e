/*
 * Event carrying the int product id of a pressed buy button.
 */
using UnityEngine;

public class BuyEvent : EventBase<int> {
}
