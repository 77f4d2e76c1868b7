// Stand-in for Unity's UI components: they keep the state that the game sets and draw nothing.
namespace UnityEngine.UI {

	public class Text : Component {

		public string text;
	}

	public class Button : Component {

		public bool interactable = true;
	}
}
