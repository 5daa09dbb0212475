// Stand-in for UnityEngine.Object: the base of what a scene holds.
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        // No scenes are loaded here: nothing to keep.
        public static void DontDestroyOnLoad(Object target)
        {
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return GameObject.all.Where(go => go.activeSelf).SelectMany(go => go.GetComponents<T>()).FirstOrDefault();
        }
    }
}
