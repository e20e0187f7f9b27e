// Stand-in for the Unity engine's UI components that the game's scripts call; it draws nothing.
namespace UnityEngine.UI {

public class Button : Component {

	public ButtonClickedEvent onClick = new ButtonClickedEvent();

	public class ButtonClickedEvent {

		System.Action listeners;

		public void AddListener(System.Action call) {
			listeners += call;
		}

		public void Invoke() {
			if (listeners != null) { listeners(); }
		}
	}
}

public class Text : Component {
	public string text = "";
	public Color color = new Color(1, 1, 1, 1);
}

public class Image : Component {
	public Sprite sprite;
}

}
