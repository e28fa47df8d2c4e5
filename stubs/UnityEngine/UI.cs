// Stand-in for the game engine's UI module (not the engine): the widgets the scripts hold, as plain data.
namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; }
    }

    public class Image : MonoBehaviour
    {
    }
}
