/*
 * Stand-in for Unity's Animator, AudioSource and Collider components and the assets the scripts
 * hold: RuntimeAnimatorController, Material, Texture and Sprite.
 */
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        public RuntimeAnimatorController runtimeAnimatorController;
        Dictionary<string, bool> bools = new Dictionary<string, bool>();

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }
        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }
    }

    public class AudioSource : Behaviour
    {
        /// <summary>
        /// New sources count as playing here even without a clip; in Unity isPlaying is false until
        /// a clip plays.
        /// </summary>
        public bool isPlaying { get; private set; } = true;

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class Collider : Component
    {
    }

    public class RuntimeAnimatorController : Object
    {
    }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Texture : Object
    {
    }

    public class Sprite : Object
    {
    }
}
