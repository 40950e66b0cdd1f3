// Stand-in for the Unity engine's MonoBehaviour: a script component; Host calls its messages.
namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
    }
}
