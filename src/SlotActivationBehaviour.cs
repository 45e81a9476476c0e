/*
 * Displays one save slot and lets the player delete it. SetupSlot reads the slot from the scene's
 * PlayerSettingsManagerBehaviour and toggles the new-game, continue and hardcore elements.
 * DeleteSlot asks for confirmation through an Android alert; on Yes it deletes the slot and calls
 * SetupSlot again.
 */
using UnityEngine;

public class SlotActivationBehaviour : MonoBehaviour
{
    public int _slotId;
    public GameObject _newGameElements;
    public GameObject _continueGameElements;
    public GameObject _hardcoreGameElements;
    public SpriteText _textStage;
    public SpriteText _textCoins;
    public SpriteText _textGas;
    public SpriteText _textRetries;


    public void SetupSlot()
    {
        PlayerSettingsManagerBehaviour settingsManager = (PlayerSettingsManagerBehaviour)FindObjectOfType(typeof(PlayerSettingsManagerBehaviour));
        PlayerSlotSettings settings = settingsManager.GetSlot(_slotId);

        LevelsSettings levelSettings = GoogleLevelManager.GetLevelSettings();

        // With no level settings the count stays 0, and the hardcore check below is skipped.
        int levelCount = levelSettings != null ? levelSettings._levelSettings.Count : 0;

        // Level 0 marks an unused slot, so only the new-game elements show and the texts keep
        // their old values.
        if (settings._level == 0)
        {
            _newGameElements.SetActive(true);
            _continueGameElements.SetActive(false);
        }
        else
        {
            _newGameElements.SetActive(false);
            _continueGameElements.SetActive(true);

            _textStage.Text = settings._level.ToString();
            _textCoins.Text = settings._coins.ToString();
            _textGas.Text = settings._gas.ToString();
            _textRetries.Text = settings._retries.ToString();

        }

        if (levelSettings != null)
        {
            // Integer division counts full passes through all levels. With 10 levels, level 12
            // gives 1 and shows the hardcore elements, while level 7 gives 0.
            int mapLevel = settings._level / levelCount;

            if (mapLevel >= 1)
            {
                _hardcoreGameElements.SetActive(true);
            }
            else
            {
                _hardcoreGameElements.SetActive(false);
            }
        }
    }

    public void DeleteSlot()
    {
        EtceteraAndroidManager.alertButtonClickedEvent += OnDeleteSlot;
        EtceteraAndroidManager.alertCancelledEvent += OnDeleteSlotCancelled;
        // "No" is the first button and "Yes" the second; OnDeleteSlot matches the reply by its
        // text.
        EtceteraAndroid.showAlert("Warning", "Are you sure you want to delete this Settings?", "No", "Yes");



    }


    void OnDeleteSlot(string buttonText)
    {
        // Either reply removes both handlers, so a later alert does not reach this slot.
        EtceteraAndroidManager.alertButtonClickedEvent -= OnDeleteSlot;
        EtceteraAndroidManager.alertCancelledEvent -= OnDeleteSlotCancelled;

        if (buttonText == "Yes")
        {
            LoggerManager.Info("Deleting slot");
            PlayerSettingsManagerBehaviour settingsManager = (PlayerSettingsManagerBehaviour)FindObjectOfType(typeof(PlayerSettingsManagerBehaviour));
            settingsManager.DeleteSlot(_slotId);

            SetupSlot();
        }
    }

    void OnDeleteSlotCancelled()
    {
        EtceteraAndroidManager.alertButtonClickedEvent -= OnDeleteSlot;
        EtceteraAndroidManager.alertCancelledEvent -= OnDeleteSlotCancelled;
    }
}
