/*
 * Makes buy buttons act as a group through the event aggregator. Pressing one marks it selected
 * and publishes its product id, which resets the other listening buttons; any completed purchase
 * resets all of them.
 */
using UnityEngine;

public class BuyButtonBehaviour : MonoBehaviour {
	public int  _productId;
	
	/// <summary>
	/// Subscriptions exist only while the button is enabled, so disabled buttons ignore buy events.
	/// </summary>
	public void OnEnable(){
		EventAggregator.GetEvent<BuyEvent>().Subscribe(OnBuyEvent);
		EventAggregator.GetEvent<BuyCompleteEvent>().Subscribe(OnBuyCompleteEvent);
	}
	public void OnDisable(){
		EventAggregator.GetEvent<BuyEvent>().Unsubscribe(OnBuyEvent);
		EventAggregator.GetEvent<BuyCompleteEvent>().Unsubscribe(OnBuyCompleteEvent);
	}
	
	private void OnBuyEvent(int productId){
		if(productId != _productId){
			UIStateToggleBtn button = GetComponent<UIStateToggleBtn>();
			button.SetState(0);
		}
	}
	
	private void OnBuyCompleteEvent(int productId){
		UIStateToggleBtn button = GetComponent<UIStateToggleBtn>();
		button.SetState(0);
	}
	
	public void OnPressed(){
		UIStateToggleBtn button = GetComponent<UIStateToggleBtn>();
		button.SetState(1);
		
		EventAggregator.GetEvent<BuyEvent>().Publish(_productId);
		
	}
}
