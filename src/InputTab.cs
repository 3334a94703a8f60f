/*
 * Lets Tab move UI focus downward. It asks the focused `Selectable` for its neighbour below,
 * selects that neighbour, and for an input field also simulates a click.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class InputTab : MonoBehaviour {

    EventSystem system;
 

    void Start()
    {
        system = EventSystem.current;
    }

    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Tab) && system.currentSelectedGameObject != null)
        {
            // Uses the navigation set on the focused element, so Tab follows the "down" link and
            // does not cycle.
            Selectable next = system.currentSelectedGameObject.GetComponent<Selectable>().FindSelectableOnDown();

            if (next != null)
            {

                InputField inputfield = next.GetComponent<InputField>();
                if (inputfield != null)
                    inputfield.OnPointerClick(new PointerEventData(system));  //if it's an input field, also set the text caret

                // Does nothing when no element lies below, so focus stays put on the last field.
                system.SetSelectedGameObject(next.gameObject, new BaseEventData(system));
            }

        }
    }
}
