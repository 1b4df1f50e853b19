// Stand-in for the engine's UI components (UnityEngine.UI) and for the namespaces that src/ names
// only in `using` lines. They keep what is set on them; drawing is the engine's. Own code.
namespace UnityEngine.UI
{
	public class Graphic : Behaviour
	{
		public Color color = Color.white;
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic { }

	public class Button : Behaviour { }

	public class Slider : Behaviour
	{
		public float maxValue = 1;
		public float value;
	}
}

namespace UnityEngine.SceneManagement { internal static class Named { } }
namespace UnityEngine.EventSystems { internal static class Named { } }
namespace UnityEngine.Events { internal static class Named { } }
namespace UnityStandardAssets.CrossPlatformInput { internal static class Named { } }
