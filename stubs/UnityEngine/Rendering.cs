// Stand-in for the Unity engine (UnityEngine): what is drawn in 3D (Texture, Material, Mesh, renderers,
// Animation, ParticleSystem, LensFlare); they hold their state and draw nothing.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object
    {
    }

    public class Texture2D : Texture
    {
        /// <summary>
        /// A blank texture; the stand-in keeps no pixels.
        /// </summary>
        public Texture2D(int width, int height)
        {
        }
    }

    public class Material : Object
    {
        Dictionary<string, Texture> textures = new Dictionary<string, Texture>();
        public Color color = Color.white;

        public Material()
        {
        }

        public Material(Material source)
        {
            name = source.name;
            color = source.color;
            textures = new Dictionary<string, Texture>(source.textures);
        }

        /// <summary>
        /// The texture "_MainTex".
        /// </summary>
        public Texture mainTexture { get { return textures.GetValueOrDefault("_MainTex"); } set { textures["_MainTex"] = value; } }

        public void SetTexture(string propertyName, Texture texture) { textures[propertyName] = texture; }
    }

    /// <summary>
    /// Its bounds give a MeshCollider its box.
    /// </summary>
    public class Mesh : Object
    {
        public Bounds bounds;
    }

    public class Renderer : Component
    {
        Material mMaterial;
        [NonSerialized] bool mOwnMaterial;
        public bool enabled = true;

        /// <summary>
        /// The renderer's own material: the first read copies a shared one, as Unity does.
        /// </summary>
        public Material material
        {
            get
            {
                if (!mOwnMaterial)
                    mMaterial = mMaterial == null ? new Material() : new Material(mMaterial) { name = mMaterial.name + " (Instance)" };
                mOwnMaterial = true;
                return mMaterial;
            }
            set
            {
                mMaterial = value;
                mOwnMaterial = true;
            }
        }
    }

    public class MeshRenderer : Renderer
    {
    }

    public class SkinnedMeshRenderer : Renderer
    {
    }

    public class TrailRenderer : Renderer
    {
    }

    public sealed class LensFlare : Behaviour
    {
    }

    /// <summary>
    /// Keeps the name of the clip that plays; clips never end.
    /// </summary>
    public sealed class Animation : Behaviour
    {
        [NonSerialized] string mPlaying;

        public bool Play(string animation)
        {
            mPlaying = animation;
            return true;
        }

        public void CrossFade(string animation) { mPlaying = animation; }

        public void Stop(string name)
        {
            if (mPlaying == name)
                mPlaying = null;
        }

        public bool IsPlaying(string name) { return mPlaying == name; }
    }

    /// <summary>
    /// A burst from its creation or Play: alive for duration plus startLifetime seconds.
    /// </summary>
    public sealed class ParticleSystem : Component
    {
        public bool enableEmission = true;
        public float duration = 1f;
        public float startLifetime = 1f;
        [NonSerialized] float mStarted = Time.time;

        public void Play(bool withChildren)
        {
            foreach (ParticleSystem ps in withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this })
                ps.mStarted = Time.time;
        }

        public bool IsAlive(bool withChildren)
        {
            return (withChildren ? GetComponentsInChildren<ParticleSystem>() : new[] { this })
                .Any(ps => Time.time < ps.mStarted + ps.duration + ps.startLifetime);
        }
    }
}
