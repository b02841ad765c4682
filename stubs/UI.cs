// Stand-in for Unity's UI (UnityEngine.UI), SceneManagement and SocialPlatforms. Not Unity: plain
// holders of what the scripts set; the last two only so that the scripts' using lines resolve.
namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		public Color color = Color.white;
		public float fillAmount = 1;
	}

	public class Button : Behaviour
	{
		public bool interactable = true;
	}

	public class Slider : Behaviour
	{
		public float value;
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
	}
}

namespace UnityEngine.SocialPlatforms
{
	public interface ISocialPlatform
	{
	}
}
