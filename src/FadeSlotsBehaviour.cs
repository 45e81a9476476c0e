/*
 * Shows or hides a save-slot menu. On activation it switches on its own object, the listed
 * elements and every slot, refreshes each slot's display, and starts the tutorials if any are set.
 */
using UnityEngine;

public class FadeSlotsBehaviour : FadeAllMenuBehaviours
{
    public SlotActivationBehaviour[] _slots;
    public GameObject[] _elementsToActivate;
    public GameObject[] _elementsToActivateRecursively;
    public TutorialsMainMenuBehaviour _tutorialsToShow;

    public override void Awake()
    {
        base.Awake();
        // The object starts hidden, and base.Awake runs before it is switched off.
        gameObject.SetActive(false);
    }

    public override void Update()
    {
        base.Update();
    }


    protected override void SetActive(bool active)
    {
        gameObject.SetActive(active);
        foreach (GameObject elem in _elementsToActivate)
        {
            elem.SetActive(active);
        }

        foreach (GameObject elem in _elementsToActivateRecursively)
        {
            elem.SetActive(active);
        }

        if (active)
        {
            foreach (SlotActivationBehaviour slotBehaviour in _slots)
            {
                slotBehaviour.gameObject.SetActive(true);
                slotBehaviour.SetupSlot();
            }
        }
        else
        {
            foreach (SlotActivationBehaviour slotBehaviour in _slots)
            {
                slotBehaviour.gameObject.SetActive(false);
            }
        }

        if (_tutorialsToShow != null && active)
        {
            _tutorialsToShow.InitTutorials();
        }
    }
}
