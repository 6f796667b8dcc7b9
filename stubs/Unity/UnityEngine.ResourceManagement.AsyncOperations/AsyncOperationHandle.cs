// Stand-in for the Unity engine: the handle of an Addressables operation.
using System;

namespace UnityEngine.ResourceManagement.AsyncOperations
{
    /// <summary>
    /// Completes on the next frame step, or at once through WaitForCompletion; a Completed
    /// handler added after completion runs at once.
    /// </summary>
    public struct AsyncOperationHandle<TObject>
    {
        private readonly Operation m_Operation;

        internal AsyncOperationHandle(TObject result)
        {
            m_Operation = new Operation(result);
            m_Operation.handle = this;
            PlayerLoop.s_PendingCompletions.Add(m_Operation.Complete);
        }

        public TObject Result
        {
            get { return m_Operation.result; }
        }

        public event Action<AsyncOperationHandle<TObject>> Completed
        {
            add
            {
                if (m_Operation.done)
                {
                    Operation.Call(value, this);
                }
                else
                {
                    m_Operation.completed += value;
                }
            }
            remove
            {
                m_Operation.completed -= value;
            }
        }

        public TObject WaitForCompletion()
        {
            PlayerLoop.s_PendingCompletions.Remove(m_Operation.Complete);
            m_Operation.Complete();
            return Result;
        }

        private sealed class Operation
        {
            public readonly TObject result;
            public AsyncOperationHandle<TObject> handle;
            public Action<AsyncOperationHandle<TObject>> completed;
            public bool done;

            public Operation(TObject result)
            {
                this.result = result;
            }

            public void Complete()
            {
                if (done)
                {
                    return;
                }
                done = true;
                if (completed != null)
                {
                    foreach (Action<AsyncOperationHandle<TObject>> handler in completed.GetInvocationList())
                    {
                        Call(handler, handle);
                    }
                }
                completed = null;
            }

            /// <summary>
            /// An exception in a handler is logged and the others still run.
            /// </summary>
            public static void Call(Action<AsyncOperationHandle<TObject>> handler, AsyncOperationHandle<TObject> handle)
            {
                try
                {
                    handler(handle);
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                }
            }
        }
    }
}
