// Stand-in for the Unity engine: the scene's state and the frame step that the host drives.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine.AddressableAssets;
using UnityEngine.Events;
using UnityEngine.UI;

namespace UnityEngine
{
    /// <summary>
    /// Runs the frames: Awake, Start, Update, OnDestroy and mesh rebuilds as Unity orders them.
    /// </summary>
    public static class PlayerLoop
    {
        internal static readonly List<GameObject> s_Roots = new List<GameObject>();
        internal static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        internal static readonly List<Graphic> s_DirtyGraphics = new List<Graphic>();
        internal static readonly List<Object> s_PendingDestroys = new List<Object>();
        internal static readonly List<Action> s_PendingCompletions = new List<Action>();

        private static readonly Dictionary<(Type, string), MethodInfo> s_Messages = new Dictionary<(Type, string), MethodInfo>();
        private static readonly Dictionary<Type, FieldInfo[]> s_WiredFields = new Dictionary<Type, FieldInfo[]>();
        private static readonly Dictionary<Type, FieldInfo[]> s_CopiedFields = new Dictionary<Type, FieldInfo[]>();

        private const BindingFlags DeclaredInstance = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// The scene's root objects, in sibling order.
        /// </summary>
        public static IReadOnlyList<GameObject> Roots
        {
            get { return s_Roots.ToArray(); }
        }

        /// <summary>
        /// The vertices the graphic's OnPopulateMesh built on its last rebuild; null before the first.
        /// </summary>
        public static VertexHelper MeshOf(Graphic graphic)
        {
            return graphic.m_Mesh;
        }

        /// <summary>
        /// Runs one frame. Behaviours added during the frame start on the next one.
        /// </summary>
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            MonoBehaviour[] frame = s_Behaviours.ToArray();

            Action[] completions = s_PendingCompletions.ToArray();
            s_PendingCompletions.Clear();
            foreach (Action complete in completions)
            {
                complete();
            }

            foreach (MonoBehaviour behaviour in s_Behaviours.ToArray())
            {
                if (!behaviour.m_Awoken && IsLive(behaviour))
                {
                    RunAwake(behaviour);
                }
            }

            foreach (MonoBehaviour behaviour in frame)
            {
                if (behaviour.m_Awoken && !behaviour.m_Started && IsLive(behaviour))
                {
                    behaviour.m_Started = true;
                    Send(behaviour, "Start");
                }
            }

            // Unlike Unity, this step sends Update only: no FixedUpdate or LateUpdate message is
            // ever sent.
            foreach (MonoBehaviour behaviour in frame)
            {
                if (behaviour.m_Started && IsLive(behaviour))
                {
                    Send(behaviour, "Update");
                }
            }

            Graphic[] dirty = s_DirtyGraphics.ToArray();
            s_DirtyGraphics.Clear();
            foreach (Graphic graphic in dirty)
            {
                if (graphic.gameObject.activeInHierarchy)
                {
                    try
                    {
                        graphic.Rebuild();
                    }
                    catch (Exception e)
                    {
                        Debug.LogError(e);
                    }
                }
                else
                {
                    MarkDirty(graphic);
                }
            }

            while (s_PendingDestroys.Count > 0)
            {
                Object obj = s_PendingDestroys[0];
                s_PendingDestroys.RemoveAt(0);
                DestroyNow(obj);
            }
        }

        /// <summary>
        /// Ends the scene at once as quitting does (OnApplicationQuit, then OnDestroy) and clears
        /// the scene, the pending work and the input, cursor and log state, so a test starts clean.
        /// </summary>
        public static void Reset()
        {
            List<GameObject> scene = new List<GameObject>();
            foreach (GameObject root in s_Roots.ToArray())
            {
                Collect(root, scene);
            }
            foreach (GameObject node in scene)
            {
                foreach (Component component in node.m_Components.ToArray())
                {
                    if (component is MonoBehaviour behaviour && behaviour.m_Awoken && IsLive(behaviour))
                    {
                        Send(behaviour, "OnApplicationQuit");
                    }
                }
            }
            SendOnDestroy(scene);

            foreach (GameObject root in s_Roots)
            {
                MarkDestroyed(root);
            }
            s_Roots.Clear();
            s_Behaviours.Clear();
            s_DirtyGraphics.Clear();
            s_PendingDestroys.Clear();
            s_PendingCompletions.Clear();
            Addressables.Clear();

            Input.mousePosition = new Vector3();
            Application.Clear();
            Cursor.lockState = CursorLockMode.None;
            Cursor.visible = true;
        }

        internal static void QueueDestroy(Object obj)
        {
            if (obj is not null)
            {
                s_PendingDestroys.Add(obj);
            }
        }

        internal static void MarkDirty(Graphic graphic)
        {
            if (!s_DirtyGraphics.Contains(graphic))
            {
                s_DirtyGraphics.Add(graphic);
            }
        }

        /// <summary>
        /// Runs the pending Awakes of an object and its children once they are active.
        /// </summary>
        internal static void AwakeTree(GameObject gameObject)
        {
            if (!gameObject.activeInHierarchy)
            {
                return;
            }
            foreach (Component component in gameObject.m_Components.ToArray())
            {
                if (component is MonoBehaviour behaviour && !behaviour.m_Awoken && IsLive(behaviour))
                {
                    RunAwake(behaviour);
                }
            }
            foreach (Transform child in gameObject.transform.m_Children.ToArray())
            {
                AwakeTree(child.gameObject);
            }
        }

        internal static void RunAwake(MonoBehaviour behaviour)
        {
            behaviour.m_Awoken = true;
            Send(behaviour, "Awake");
        }

        /// <summary>
        /// Gives the fields a prefab would have wired: a child named after the field holding the
        /// component, and a new event for a null UnityEvent.
        /// </summary>
        internal static void Wire(Component component)
        {
            // Unity's AddComponent leaves serialized reference fields at their initial values;
            // here each null one is filled from a child of the same name as the field, taking that
            // child itself, or a component found or added on it.
            foreach (FieldInfo field in WiredFields(component.GetType()))
            {
                if (field.GetValue(component) is not null)
                {
                    continue;
                }
                Type type = field.FieldType;
                if (type == typeof(UnityEvent))
                {
                    field.SetValue(component, new UnityEvent());
                }
                else
                {
                    GameObject child = component.transform.Find(field.Name).gameObject;
                    field.SetValue(component, type == typeof(GameObject) ? child : child.FindComponent(type) ?? child.AddIfPossible(type));
                }
            }
        }

        /// <summary>
        /// Copies the value-type and string fields below Component and MonoBehaviour.
        /// </summary>
        internal static void CopyFields(Component source, Component copy)
        {
            Type type = source.GetType();
            if (!s_CopiedFields.TryGetValue(type, out FieldInfo[] fields))
            {
                List<FieldInfo> found = new List<FieldInfo>();
                for (Type t = type; t != typeof(MonoBehaviour) && t != typeof(Component); t = t.BaseType)
                {
                    foreach (FieldInfo field in t.GetFields(DeclaredInstance))
                    {
                        // Unity's Instantiate copies every serialized field, references included
                        // and pointed into the copy; here every value-type and string field is
                        // copied, private unserialized ones too, and no reference field is copied.
                        if (field.FieldType.IsValueType || field.FieldType == typeof(string))
                        {
                            found.Add(field);
                        }
                    }
                }
                fields = found.ToArray();
                s_CopiedFields[type] = fields;
            }
            foreach (FieldInfo field in fields)
            {
                field.SetValue(copy, field.GetValue(source));
            }
        }

        private static FieldInfo[] WiredFields(Type type)
        {
            if (s_WiredFields.TryGetValue(type, out FieldInfo[] fields))
            {
                return fields;
            }
            List<FieldInfo> found = new List<FieldInfo>();
            for (Type t = type; t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(DeclaredInstance))
                {
                    Type fieldType = field.FieldType;
                    if (fieldType == typeof(UnityEvent))
                    {
                        found.Add(field);
                    }
                    else if ((field.IsPublic || field.IsDefined(typeof(SerializeField), false))
                        && !field.IsDefined(typeof(HideInInspector), false)
                        && (fieldType == typeof(GameObject) || typeof(Component).IsAssignableFrom(fieldType)))
                    {
                        found.Add(field);
                    }
                }
            }
            fields = found.ToArray();
            s_WiredFields[type] = fields;
            return fields;
        }

        /// <summary>
        /// Calls the most-derived declaration of a parameterless message, of any access; an
        /// exception is logged and the frame goes on.
        /// </summary>
        private static void Send(MonoBehaviour behaviour, string message)
        {
            Type type = behaviour.GetType();
            if (!s_Messages.TryGetValue((type, message), out MethodInfo method))
            {
                for (Type t = type; t != null && method == null; t = t.BaseType)
                {
                    method = t.GetMethod(message, DeclaredInstance, null, Type.EmptyTypes, null);
                }
                s_Messages[(type, message)] = method;
            }
            if (method == null)
            {
                return;
            }
            try
            {
                method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
            }
            catch (Exception e)
            {
                Debug.LogError(e);
            }
        }

        /// <summary>
        /// Unity also skips Start and Update for a disabled behaviour; this stub has no enabled
        /// flag, so only destruction and the object's active state count.
        /// </summary>
        private static bool IsLive(MonoBehaviour behaviour)
        {
            return !behaviour.m_Destroyed && behaviour.gameObject.activeInHierarchy;
        }

        /// <summary>
        /// OnDestroy for every awoken behaviour of the object and its descendants, then the object
        /// leaves its parent and compares equal to null.
        /// </summary>
        private static void DestroyNow(Object obj)
        {
            if (obj.m_Destroyed)
            {
                return;
            }
            if (obj is GameObject gameObject)
            {
                List<GameObject> tree = new List<GameObject>();
                Collect(gameObject, tree);
                SendOnDestroy(tree);
                Transform parent = gameObject.transform.m_Parent;
                if (parent is not null)
                {
                    parent.m_Children.Remove(gameObject.transform);
                    gameObject.transform.m_Parent = null;
                }
                else
                {
                    s_Roots.Remove(gameObject);
                }
                MarkDestroyed(gameObject);
            }
            else
            {
                // A destroyed component only gets the flag here: it receives no OnDestroy and
                // stays in its object's component list, whereas Unity sends OnDestroy to an awoken
                // MonoBehaviour and removes the component from its object.
                obj.m_Destroyed = true;
            }
        }

        private static void SendOnDestroy(List<GameObject> tree)
        {
            foreach (GameObject node in tree)
            {
                foreach (Component component in node.m_Components.ToArray())
                {
                    if (component is MonoBehaviour behaviour && behaviour.m_Awoken && !behaviour.m_Destroyed)
                    {
                        Send(behaviour, "OnDestroy");
                    }
                }
            }
        }

        /// <summary>
        /// The object and its descendants compare equal to null and leave the frame step.
        /// </summary>
        internal static void MarkDestroyed(GameObject gameObject)
        {
            gameObject.m_Destroyed = true;
            foreach (Component component in gameObject.m_Components)
            {
                Forget(component);
            }
            foreach (Transform child in gameObject.transform.m_Children)
            {
                MarkDestroyed(child.gameObject);
            }
        }

        private static void Forget(Component component)
        {
            component.m_Destroyed = true;
            if (component is MonoBehaviour behaviour)
            {
                s_Behaviours.Remove(behaviour);
            }
            if (component is Graphic graphic)
            {
                s_DirtyGraphics.Remove(graphic);
            }
        }

        internal static void Collect(GameObject gameObject, List<GameObject> tree)
        {
            tree.Add(gameObject);
            foreach (Transform child in gameObject.transform.m_Children)
            {
                Collect(child.gameObject, tree);
            }
        }
    }
}
