// Stand-in for the Unity engine: the handle of an Addressables operation.
using System;

namespace UnityEngine.ResourceManagement.AsyncOperations
{
    /// <summary>
    /// Completes on the next frame step, or at once through WaitForCompletion.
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
            add { m_Operation.completed += value; }
            remove { m_Operation.completed -= value; }
        }

        public TObject WaitForCompletion()
        {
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

            /// <summary>
            /// Runs the Completed handlers once; an exception in them is logged.
            /// </summary>
            public void Complete()
            {
                if (done)
                {
                    return;
                }
                done = true;
                try
                {
                    completed?.Invoke(handle);
                }
                catch (Exception e)
                {
                    Debug.LogError(e);
                }
            }
        }
    }
}
