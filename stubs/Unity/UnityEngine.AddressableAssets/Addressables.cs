// Stand-in for the Unity engine: Addressables, giving empty prefabs named after their keys.
using System.Collections.Generic;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace UnityEngine.AddressableAssets
{
    public static class Addressables
    {
        private static readonly Dictionary<string, GameObject> s_Templates = new Dictionary<string, GameObject>();

        /// <summary>
        /// Creates at once a scene root copied from the key's template and named after the key's
        /// last part; Completed fires on the next frame step.
        /// </summary>
        public static AsyncOperationHandle<GameObject> InstantiateAsync(string key)
        {
            GameObject instance = Object.Instantiate(Template(key));
            instance.name = LastPart(key);
            return new AsyncOperationHandle<GameObject>(instance);
        }

        /// <summary>
        /// The key's template: the same asset each time, outside the scene.
        /// </summary>
        public static AsyncOperationHandle<TObject> LoadAssetAsync<TObject>(string key)
        {
            return new AsyncOperationHandle<TObject>((TObject)(object)Template(key));
        }

        public static void Release<TObject>(TObject obj)
        {
        }

        internal static void Clear()
        {
            foreach (GameObject template in s_Templates.Values)
            {
                PlayerLoop.MarkDestroyed(template);
            }
            s_Templates.Clear();
        }

        private static GameObject Template(string key)
        {
            if (!s_Templates.TryGetValue(key, out GameObject template))
            {
                template = new GameObject(LastPart(key), null, true);
                s_Templates[key] = template;
            }
            return template;
        }

        private static string LastPart(string key)
        {
            return key.Substring(key.LastIndexOf('/') + 1);
        }
    }
}
