// Plain stand-in for Unity's UI and event system: the host reads what they show and hands on the pointer events.
namespace UnityEngine.UI {

	public class Image : Behaviour {
		float fill = 1;
		public float fillAmount { get { return fill; } set { fill = Mathf.Clamp (value, 0, 1); } }
	}

	public class Button : Behaviour {
	}

	public class Text : Behaviour {
		public string text = "";
	}
}

namespace UnityEngine.EventSystems {

	public class PointerEventData {
	}

	public interface IPointerDownHandler {
		void OnPointerDown (PointerEventData eventData);
	}

	public interface IPointerUpHandler {
		void OnPointerUp (PointerEventData eventData);
	}
}
