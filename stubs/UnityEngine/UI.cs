// A stand-in for the engine's UI (not the UI itself): only the members that the game's scripts use.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }
}
