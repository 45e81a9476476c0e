/*
 * Shows the currently selected item of one category as an animation on a PackedSprite, re-reading
 * the player slot on each UpgradeRequestRefresh.
 */
using UnityEngine;

public class UpgradeOverlaySelectedIconBehaviour : MonoBehaviour
{
	public UpgradeOverlayButtonBehaviour.Overlaytype _type;
	private PackedSprite _sprite;
	private PlayerSlotSettings _settings;
	
	public void Start()
	{
		_settings =  UpgradeHelper.GetPlayerSlotSettings();
		_sprite = gameObject.GetComponent<PackedSprite>();
		// Draws the initial icon once the slot has been loaded.
		OnRequestRefresh(0);
	}
	
	public void OnEnable()
	{
		EventAggregator.GetEvent<UpgradeRequestRefresh>().Subscribe(OnRequestRefresh);
	}
	
	public void OnDisable()
	{
		EventAggregator.GetEvent<UpgradeRequestRefresh>().Unsubscribe(OnRequestRefresh);
	}
	
	
	private void SetIcon()
	{
		switch(_type)
		{
		case UpgradeOverlayButtonBehaviour.Overlaytype.WEAPON:
			int animNum = 0;
			// Weapon selections map to fixed animation indices, so weapon 2 plays animation 7 and
			// any unlisted value plays 0. Spell selections below use their index directly as the
			// animation number.
			switch(_settings._selectedWeapon)
			{
			case 0: animNum = 0; break;
			case 1: animNum = 4; break;
			case 2: animNum = 7; break;
			case 3: animNum = 11; break;				
			}
			
			_sprite.PlayAnim(animNum);
			
			break;
		
		case UpgradeOverlayButtonBehaviour.Overlaytype.GRENADE:
				_sprite.PlayAnim(_settings._selectedGrenade);
				break;
		case UpgradeOverlayButtonBehaviour.Overlaytype.POISON:
				_sprite.PlayAnim(_settings._selectedPoison);
				break;
		case UpgradeOverlayButtonBehaviour.Overlaytype.TAZER:
				_sprite.PlayAnim(_settings._selectedTazer);
				break;
			
		default:
			throw new UnityException("Invalid overlaytype in IsEnabled!");
		}
	}
	
	public void OnRequestRefresh(int bla)
	{
		SetIcon();
	}
}
