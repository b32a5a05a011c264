// Stand-in for Unity UI's slider.
namespace UnityEngine.UI
{
	public class Slider : MonoBehaviour
	{
		public float value;
	}
}
