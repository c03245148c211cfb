using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// Must sit on the same GameObject as the Slider it resets.
/// </summary>
public class TrainDirectionChangeController : MonoBehaviour, IPointerUpHandler {
	
	//Reset the value of joystick when user finger is released
	public void OnPointerUp(PointerEventData eventData){
		gameObject.GetComponent<UnityEngine.UI.Slider>().value = 0;
	}
}
